namespace Syvetix.AffordableCareAct
{
    partial class AcaDynamicsMinimumCodeSetupControl2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcaDynamicsMinimumCodeSetupControl2));
            this.gbCodeMapping = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSelfInsuredInfo = new System.Windows.Forms.Label();
            this.fpanRowHolder = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEEOnly = new System.Windows.Forms.Label();
            this.lblCoverageLevel = new System.Windows.Forms.Label();
            this.lblAcaType = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.btnAddCode = new System.Windows.Forms.Button();
            this.cbCodes = new System.Windows.Forms.ComboBox();
            this.lblSelectCode = new System.Windows.Forms.Label();
            this.gbCodeMapping.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCodeMapping
            // 
            this.gbCodeMapping.Controls.Add(this.label2);
            this.gbCodeMapping.Controls.Add(this.label1);
            this.gbCodeMapping.Controls.Add(this.lblSelfInsuredInfo);
            this.gbCodeMapping.Controls.Add(this.fpanRowHolder);
            this.gbCodeMapping.Controls.Add(this.lblEEOnly);
            this.gbCodeMapping.Controls.Add(this.lblCoverageLevel);
            this.gbCodeMapping.Controls.Add(this.lblAcaType);
            this.gbCodeMapping.Controls.Add(this.lblCode);
            this.gbCodeMapping.Controls.Add(this.btnAddCode);
            this.gbCodeMapping.Controls.Add(this.cbCodes);
            this.gbCodeMapping.Controls.Add(this.lblSelectCode);
            this.gbCodeMapping.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbCodeMapping.Location = new System.Drawing.Point(0, 3);
            this.gbCodeMapping.Name = "gbCodeMapping";
            this.gbCodeMapping.Size = new System.Drawing.Size(722, 412);
            this.gbCodeMapping.TabIndex = 0;
            this.gbCodeMapping.TabStop = false;
            this.gbCodeMapping.Text = "Code Mapping";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(583, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Historical Costs";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 361);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(564, 46);
            this.label1.TabIndex = 1;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // lblSelfInsuredInfo
            // 
            this.lblSelfInsuredInfo.AutoSize = true;
            this.lblSelfInsuredInfo.Location = new System.Drawing.Point(109, 56);
            this.lblSelfInsuredInfo.MaximumSize = new System.Drawing.Size(65, 0);
            this.lblSelfInsuredInfo.Name = "lblSelfInsuredInfo";
            this.lblSelfInsuredInfo.Size = new System.Drawing.Size(63, 26);
            this.lblSelfInsuredInfo.TabIndex = 8;
            this.lblSelfInsuredInfo.Text = "Self-Insured Plan?";
            // 
            // fpanRowHolder
            // 
            this.fpanRowHolder.AutoScroll = true;
            this.fpanRowHolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpanRowHolder.Location = new System.Drawing.Point(20, 85);
            this.fpanRowHolder.Name = "fpanRowHolder";
            this.fpanRowHolder.Size = new System.Drawing.Size(683, 269);
            this.fpanRowHolder.TabIndex = 0;
            this.fpanRowHolder.Scroll += new System.Windows.Forms.ScrollEventHandler(this.fpanRowHolder_Scroll);
            this.fpanRowHolder.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.fpanRowHolder_MouseWheel);
            // 
            // lblEEOnly
            // 
            this.lblEEOnly.AutoSize = true;
            this.lblEEOnly.Location = new System.Drawing.Point(457, 56);
            this.lblEEOnly.Name = "lblEEOnly";
            this.lblEEOnly.Size = new System.Drawing.Size(77, 13);
            this.lblEEOnly.TabIndex = 7;
            this.lblEEOnly.Text = "Employee Only";
            // 
            // lblCoverageLevel
            // 
            this.lblCoverageLevel.AutoSize = true;
            this.lblCoverageLevel.Location = new System.Drawing.Point(317, 56);
            this.lblCoverageLevel.Name = "lblCoverageLevel";
            this.lblCoverageLevel.Size = new System.Drawing.Size(82, 13);
            this.lblCoverageLevel.TabIndex = 6;
            this.lblCoverageLevel.Text = "Coverage Level";
            // 
            // lblAcaType
            // 
            this.lblAcaType.AutoSize = true;
            this.lblAcaType.Location = new System.Drawing.Point(193, 56);
            this.lblAcaType.Name = "lblAcaType";
            this.lblAcaType.Size = new System.Drawing.Size(55, 13);
            this.lblAcaType.TabIndex = 5;
            this.lblAcaType.Text = "ACA Type";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(58, 56);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(32, 13);
            this.lblCode.TabIndex = 4;
            this.lblCode.Text = "Code";
            // 
            // btnAddCode
            // 
            this.btnAddCode.Location = new System.Drawing.Point(252, 25);
            this.btnAddCode.Name = "btnAddCode";
            this.btnAddCode.Size = new System.Drawing.Size(121, 23);
            this.btnAddCode.TabIndex = 2;
            this.btnAddCode.Text = "Add Code";
            this.btnAddCode.UseVisualStyleBackColor = true;
            this.btnAddCode.Click += new System.EventHandler(this.btnAddCode_Click);
            // 
            // cbCodes
            // 
            this.cbCodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodes.FormattingEnabled = true;
            this.cbCodes.Location = new System.Drawing.Point(122, 26);
            this.cbCodes.Name = "cbCodes";
            this.cbCodes.Size = new System.Drawing.Size(121, 21);
            this.cbCodes.TabIndex = 1;
            // 
            // lblSelectCode
            // 
            this.lblSelectCode.AutoSize = true;
            this.lblSelectCode.Location = new System.Drawing.Point(17, 29);
            this.lblSelectCode.Name = "lblSelectCode";
            this.lblSelectCode.Size = new System.Drawing.Size(105, 13);
            this.lblSelectCode.TabIndex = 0;
            this.lblSelectCode.Text = "Select Code to Add: ";
            // 
            // AcaDynamicsMinimumCodeSetupControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbCodeMapping);
            this.Name = "AcaDynamicsMinimumCodeSetupControl2";
            this.Size = new System.Drawing.Size(744, 442);
            this.Load += new System.EventHandler(this.AcaDynamicsMinimumCodeSetupControl2_Load);
            this.EnabledChanged += new System.EventHandler(this.AcaDynamicsMinimumCodeSetupControl2_EnabledChanged);
            this.gbCodeMapping.ResumeLayout(false);
            this.gbCodeMapping.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbCodeMapping;
        private System.Windows.Forms.Button btnAddCode;
        private System.Windows.Forms.ComboBox cbCodes;
        private System.Windows.Forms.Label lblSelectCode;
        private System.Windows.Forms.Label lblEEOnly;
        private System.Windows.Forms.Label lblCoverageLevel;
        private System.Windows.Forms.Label lblAcaType;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.FlowLayoutPanel fpanRowHolder;
        private System.Windows.Forms.Label lblSelfInsuredInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
