namespace Syvetix.AffordableCareAct.ACACoverageEmployeeMonthlyBreakdownControls
{
    partial class MonthlyBox14and16ValueControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthlyBox14and16ValueControl));
            this.lblValue3 = new System.Windows.Forms.Label();
            this.lblValue2 = new System.Windows.Forms.Label();
            this.lblValue1 = new System.Windows.Forms.Label();
            this.pbMonth3Icon = new System.Windows.Forms.PictureBox();
            this.pbMonth2Icon = new System.Windows.Forms.PictureBox();
            this.pbMonth1Icon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonth3Icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonth2Icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonth1Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblValue3
            // 
            this.lblValue3.Location = new System.Drawing.Point(108, 13);
            this.lblValue3.Name = "lblValue3";
            this.lblValue3.Size = new System.Drawing.Size(46, 13);
            this.lblValue3.TabIndex = 5;
            this.lblValue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValue2
            // 
            this.lblValue2.Location = new System.Drawing.Point(56, 13);
            this.lblValue2.Name = "lblValue2";
            this.lblValue2.Size = new System.Drawing.Size(46, 13);
            this.lblValue2.TabIndex = 4;
            this.lblValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValue1
            // 
            this.lblValue1.Location = new System.Drawing.Point(-1, 13);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.Size = new System.Drawing.Size(46, 13);
            this.lblValue1.TabIndex = 3;
            this.lblValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbMonth3Icon
            // 
            this.pbMonth3Icon.Image = global::Syvetix.AffordableCareAct.Properties.Resources.OneA;
            this.pbMonth3Icon.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbMonth3Icon.InitialImage")));
            this.pbMonth3Icon.Location = new System.Drawing.Point(106, 0);
            this.pbMonth3Icon.Name = "pbMonth3Icon";
            this.pbMonth3Icon.Size = new System.Drawing.Size(40, 40);
            this.pbMonth3Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbMonth3Icon.TabIndex = 8;
            this.pbMonth3Icon.TabStop = false;
            // 
            // pbMonth2Icon
            // 
            this.pbMonth2Icon.Image = global::Syvetix.AffordableCareAct.Properties.Resources.OneA;
            this.pbMonth2Icon.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbMonth2Icon.InitialImage")));
            this.pbMonth2Icon.Location = new System.Drawing.Point(53, 0);
            this.pbMonth2Icon.Name = "pbMonth2Icon";
            this.pbMonth2Icon.Size = new System.Drawing.Size(40, 40);
            this.pbMonth2Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbMonth2Icon.TabIndex = 7;
            this.pbMonth2Icon.TabStop = false;
            // 
            // pbMonth1Icon
            // 
            this.pbMonth1Icon.Image = global::Syvetix.AffordableCareAct.Properties.Resources.OneA;
            this.pbMonth1Icon.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbMonth1Icon.InitialImage")));
            this.pbMonth1Icon.Location = new System.Drawing.Point(0, 0);
            this.pbMonth1Icon.Name = "pbMonth1Icon";
            this.pbMonth1Icon.Size = new System.Drawing.Size(40, 40);
            this.pbMonth1Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbMonth1Icon.TabIndex = 6;
            this.pbMonth1Icon.TabStop = false;
            // 
            // MonthlyBox14and16ValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbMonth3Icon);
            this.Controls.Add(this.pbMonth2Icon);
            this.Controls.Add(this.pbMonth1Icon);
            this.Controls.Add(this.lblValue3);
            this.Controls.Add(this.lblValue2);
            this.Controls.Add(this.lblValue1);
            this.Name = "MonthlyBox14and16ValueControl";
            this.Size = new System.Drawing.Size(161, 40);
            ((System.ComponentModel.ISupportInitialize)(this.pbMonth3Icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonth2Icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonth1Icon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblValue3;
        private System.Windows.Forms.Label lblValue2;
        private System.Windows.Forms.Label lblValue1;
        private System.Windows.Forms.PictureBox pbMonth1Icon;
        private System.Windows.Forms.PictureBox pbMonth2Icon;
        private System.Windows.Forms.PictureBox pbMonth3Icon;
    }
}
