namespace Syvetix.AffordableCareAct.ACADynamicsMinimumCodeSetupControls
{
    partial class ACADynamicsMinimumCodeSetupRowControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbDeleteX = new System.Windows.Forms.PictureBox();
            this.cbAcaType = new System.Windows.Forms.ComboBox();
            this.cbCoverageCategory = new System.Windows.Forms.ComboBox();
            this.lblHealthCareCode = new System.Windows.Forms.Label();
            this.cbEmployeeOnlyCode = new System.Windows.Forms.ComboBox();
            this.cbSelfInsured = new System.Windows.Forms.CheckBox();
            this.bManageHistorical = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteX)).BeginInit();
            this.SuspendLayout();
            // 
            // pbDeleteX
            // 
            this.pbDeleteX.Image = global::Syvetix.AffordableCareAct.Properties.Resources.DeleteX;
            this.pbDeleteX.Location = new System.Drawing.Point(-6, 0);
            this.pbDeleteX.Name = "pbDeleteX";
            this.pbDeleteX.Size = new System.Drawing.Size(31, 29);
            this.pbDeleteX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbDeleteX.TabIndex = 0;
            this.pbDeleteX.TabStop = false;
            this.pbDeleteX.Tag = "Remove";
            this.pbDeleteX.Click += new System.EventHandler(this.pbDeleteX_Click);
            this.pbDeleteX.MouseHover += new System.EventHandler(this.pbDeleteX_MouseHover);
            // 
            // cbAcaType
            // 
            this.cbAcaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAcaType.FormattingEnabled = true;
            this.cbAcaType.Location = new System.Drawing.Point(129, 7);
            this.cbAcaType.Name = "cbAcaType";
            this.cbAcaType.Size = new System.Drawing.Size(160, 21);
            this.cbAcaType.TabIndex = 1;
            this.cbAcaType.SelectedIndexChanged += new System.EventHandler(this.somethingChanged);
            // 
            // cbCoverageCategory
            // 
            this.cbCoverageCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCoverageCategory.FormattingEnabled = true;
            this.cbCoverageCategory.Location = new System.Drawing.Point(299, 7);
            this.cbCoverageCategory.Name = "cbCoverageCategory";
            this.cbCoverageCategory.Size = new System.Drawing.Size(121, 21);
            this.cbCoverageCategory.TabIndex = 2;
            this.cbCoverageCategory.SelectedIndexChanged += new System.EventHandler(this.somethingChanged);
            // 
            // lblHealthCareCode
            // 
            this.lblHealthCareCode.AutoSize = true;
            this.lblHealthCareCode.Location = new System.Drawing.Point(34, 11);
            this.lblHealthCareCode.Name = "lblHealthCareCode";
            this.lblHealthCareCode.Size = new System.Drawing.Size(37, 13);
            this.lblHealthCareCode.TabIndex = 3;
            this.lblHealthCareCode.Text = "CODE";
            // 
            // cbEmployeeOnlyCode
            // 
            this.cbEmployeeOnlyCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmployeeOnlyCode.FormattingEnabled = true;
            this.cbEmployeeOnlyCode.Location = new System.Drawing.Point(429, 7);
            this.cbEmployeeOnlyCode.Name = "cbEmployeeOnlyCode";
            this.cbEmployeeOnlyCode.Size = new System.Drawing.Size(121, 21);
            this.cbEmployeeOnlyCode.TabIndex = 4;
            this.cbEmployeeOnlyCode.SelectedIndexChanged += new System.EventHandler(this.somethingChanged);
            // 
            // cbSelfInsured
            // 
            this.cbSelfInsured.AutoSize = true;
            this.cbSelfInsured.Enabled = false;
            this.cbSelfInsured.Location = new System.Drawing.Point(96, 11);
            this.cbSelfInsured.Name = "cbSelfInsured";
            this.cbSelfInsured.Size = new System.Drawing.Size(15, 14);
            this.cbSelfInsured.TabIndex = 5;
            this.cbSelfInsured.UseVisualStyleBackColor = true;
            this.cbSelfInsured.CheckedChanged += new System.EventHandler(this.cbSelfInsured_CheckedChanged);
            this.cbSelfInsured.MouseHover += new System.EventHandler(this.cbSelfInsured_MouseOver);
            // 
            // bManageHistorical
            // 
            this.bManageHistorical.Location = new System.Drawing.Point(558, 5);
            this.bManageHistorical.Name = "bManageHistorical";
            this.bManageHistorical.Size = new System.Drawing.Size(93, 23);
            this.bManageHistorical.TabIndex = 6;
            this.bManageHistorical.Text = "Manage";
            this.bManageHistorical.UseVisualStyleBackColor = true;
            this.bManageHistorical.Click += new System.EventHandler(this.bManageHistorical_Click);
            // 
            // ACADynamicsMinimumCodeSetupRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bManageHistorical);
            this.Controls.Add(this.cbSelfInsured);
            this.Controls.Add(this.cbEmployeeOnlyCode);
            this.Controls.Add(this.lblHealthCareCode);
            this.Controls.Add(this.cbCoverageCategory);
            this.Controls.Add(this.cbAcaType);
            this.Controls.Add(this.pbDeleteX);
            this.Name = "ACADynamicsMinimumCodeSetupRowControl";
            this.Size = new System.Drawing.Size(654, 34);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ACADynamicsMinimumCodeSetupRowControl_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pbDeleteX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbDeleteX;
        private System.Windows.Forms.ComboBox cbAcaType;
        private System.Windows.Forms.ComboBox cbCoverageCategory;
        private System.Windows.Forms.Label lblHealthCareCode;
        private System.Windows.Forms.ComboBox cbEmployeeOnlyCode;
        public System.Windows.Forms.CheckBox cbSelfInsured;
        private System.Windows.Forms.Button bManageHistorical;
    }
}
