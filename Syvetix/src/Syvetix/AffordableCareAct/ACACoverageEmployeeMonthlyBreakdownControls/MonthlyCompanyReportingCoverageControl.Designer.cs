namespace Syvetix.AffordableCareAct.ACACoverageEmployeeMonthlyBreakdownControls
{
    partial class MonthlyCompanyReportingCoverageControl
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
            this.lblCompanyMonth3 = new System.Windows.Forms.Label();
            this.lblCompanyMonth2 = new System.Windows.Forms.Label();
            this.lblCompanyMonth1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCompanyMonth3
            // 
            this.lblCompanyMonth3.Location = new System.Drawing.Point(108, 13);
            this.lblCompanyMonth3.Name = "lblCompanyMonth3";
            this.lblCompanyMonth3.Size = new System.Drawing.Size(46, 13);
            this.lblCompanyMonth3.TabIndex = 5;
            this.lblCompanyMonth3.Text = "Comp";
            this.lblCompanyMonth3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompanyMonth2
            // 
            this.lblCompanyMonth2.Location = new System.Drawing.Point(56, 13);
            this.lblCompanyMonth2.Name = "lblCompanyMonth2";
            this.lblCompanyMonth2.Size = new System.Drawing.Size(46, 13);
            this.lblCompanyMonth2.TabIndex = 4;
            this.lblCompanyMonth2.Text = "Comp";
            this.lblCompanyMonth2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompanyMonth1
            // 
            this.lblCompanyMonth1.Location = new System.Drawing.Point(-1, 13);
            this.lblCompanyMonth1.Name = "lblCompanyMonth1";
            this.lblCompanyMonth1.Size = new System.Drawing.Size(46, 13);
            this.lblCompanyMonth1.TabIndex = 3;
            this.lblCompanyMonth1.Text = "Comp";
            this.lblCompanyMonth1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MonthlyCompanyReportingCoverageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCompanyMonth3);
            this.Controls.Add(this.lblCompanyMonth2);
            this.Controls.Add(this.lblCompanyMonth1);
            this.Name = "MonthlyCompanyReportingCoverageControl";
            this.Size = new System.Drawing.Size(161, 40);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCompanyMonth3;
        private System.Windows.Forms.Label lblCompanyMonth2;
        private System.Windows.Forms.Label lblCompanyMonth1;
    }
}
