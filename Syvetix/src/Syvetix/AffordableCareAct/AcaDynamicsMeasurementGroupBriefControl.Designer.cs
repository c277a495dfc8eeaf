namespace Syvetix.AffordableCareAct
{
    partial class AcaDynamicsMeasurementGroupBriefControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcaDynamicsMeasurementGroupBriefControl));
            this.dgvMeasurementGroups = new System.Windows.Forms.DataGridView();
            this.dynMeasurementGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EditLink = new System.Windows.Forms.DataGridViewLinkColumn();
            this.MeasurementGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblEEsCoveredByMeasurementGroup = new System.Windows.Forms.Label();
            this.lblMeasurementGroupDescription = new System.Windows.Forms.Label();
            this.bCreateMeasurementGroup = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMeasurementGroups)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMeasurementGroups
            // 
            this.dgvMeasurementGroups.AllowUserToAddRows = false;
            this.dgvMeasurementGroups.AllowUserToDeleteRows = false;
            this.dgvMeasurementGroups.BackgroundColor = System.Drawing.Color.White;
            this.dgvMeasurementGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMeasurementGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dynMeasurementGroup,
            this.EditLink,
            this.MeasurementGroupName});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMeasurementGroups.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMeasurementGroups.Location = new System.Drawing.Point(10, 99);
            this.dgvMeasurementGroups.Name = "dgvMeasurementGroups";
            this.dgvMeasurementGroups.ReadOnly = true;
            this.dgvMeasurementGroups.RowHeadersVisible = false;
            this.dgvMeasurementGroups.Size = new System.Drawing.Size(412, 146);
            this.dgvMeasurementGroups.TabIndex = 10;
            this.dgvMeasurementGroups.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMeasurementGroups_CellContentClick_1);
            // 
            // dynMeasurementGroup
            // 
            this.dynMeasurementGroup.DataPropertyName = "DynamicsMeasurementGroup";
            this.dynMeasurementGroup.Frozen = true;
            this.dynMeasurementGroup.HeaderText = "measurementGroup";
            this.dynMeasurementGroup.Name = "dynMeasurementGroup";
            this.dynMeasurementGroup.ReadOnly = true;
            this.dynMeasurementGroup.Visible = false;
            // 
            // EditLink
            // 
            this.EditLink.ActiveLinkColor = System.Drawing.Color.Blue;
            this.EditLink.DataPropertyName = "Edit";
            this.EditLink.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.EditLink.FillWeight = 50F;
            this.EditLink.Frozen = true;
            this.EditLink.HeaderText = "";
            this.EditLink.Name = "EditLink";
            this.EditLink.ReadOnly = true;
            this.EditLink.Text = "Edit";
            this.EditLink.UseColumnTextForLinkValue = true;
            this.EditLink.VisitedLinkColor = System.Drawing.Color.Blue;
            this.EditLink.Width = 60;
            // 
            // MeasurementGroupName
            // 
            this.MeasurementGroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MeasurementGroupName.DataPropertyName = "Name";
            this.MeasurementGroupName.HeaderText = "Name";
            this.MeasurementGroupName.Name = "MeasurementGroupName";
            this.MeasurementGroupName.ReadOnly = true;
            // 
            // lblEEsCoveredByMeasurementGroup
            // 
            this.lblEEsCoveredByMeasurementGroup.AutoSize = true;
            this.lblEEsCoveredByMeasurementGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.lblEEsCoveredByMeasurementGroup.Location = new System.Drawing.Point(7, 252);
            this.lblEEsCoveredByMeasurementGroup.Name = "lblEEsCoveredByMeasurementGroup";
            this.lblEEsCoveredByMeasurementGroup.Size = new System.Drawing.Size(392, 15);
            this.lblEEsCoveredByMeasurementGroup.TabIndex = 8;
            this.lblEEsCoveredByMeasurementGroup.Text = "num employees of num are currently covered by a measurement group";
            // 
            // lblMeasurementGroupDescription
            // 
            this.lblMeasurementGroupDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.lblMeasurementGroupDescription.Location = new System.Drawing.Point(7, 5);
            this.lblMeasurementGroupDescription.Name = "lblMeasurementGroupDescription";
            this.lblMeasurementGroupDescription.Size = new System.Drawing.Size(415, 75);
            this.lblMeasurementGroupDescription.TabIndex = 7;
            this.lblMeasurementGroupDescription.Text = resources.GetString("lblMeasurementGroupDescription.Text");
            // 
            // bCreateMeasurementGroup
            // 
            this.bCreateMeasurementGroup.AutoSize = true;
            this.bCreateMeasurementGroup.Location = new System.Drawing.Point(10, 80);
            this.bCreateMeasurementGroup.Name = "bCreateMeasurementGroup";
            this.bCreateMeasurementGroup.Size = new System.Drawing.Size(162, 13);
            this.bCreateMeasurementGroup.TabIndex = 11;
            this.bCreateMeasurementGroup.TabStop = true;
            this.bCreateMeasurementGroup.Text = "Create New Measurement Group";
            this.bCreateMeasurementGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bCreateMeasurementGroup_LinkClicked);
            // 
            // AcaDynamicsMeasurementGroupBriefControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bCreateMeasurementGroup);
            this.Controls.Add(this.dgvMeasurementGroups);
            this.Controls.Add(this.lblEEsCoveredByMeasurementGroup);
            this.Controls.Add(this.lblMeasurementGroupDescription);
            this.Name = "AcaDynamicsMeasurementGroupBriefControl";
            this.Size = new System.Drawing.Size(436, 277);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMeasurementGroups)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvMeasurementGroups;
        private System.Windows.Forms.DataGridViewTextBoxColumn dynMeasurementGroup;
        private System.Windows.Forms.DataGridViewLinkColumn EditLink;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasurementGroupName;
        private System.Windows.Forms.Label lblEEsCoveredByMeasurementGroup;
        private System.Windows.Forms.Label lblMeasurementGroupDescription;
        private System.Windows.Forms.LinkLabel bCreateMeasurementGroup;
    }
}
