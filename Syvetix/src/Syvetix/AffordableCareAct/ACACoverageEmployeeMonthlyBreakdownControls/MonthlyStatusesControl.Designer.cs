namespace Syvetix.AffordableCareAct.ACACoverageEmployeeMonthlyBreakdownControls
{
    partial class MonthlyStatusesControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthlyStatusesControl));
            this.pbMonth1Status = new System.Windows.Forms.PictureBox();
            this.pbMonth2Status = new System.Windows.Forms.PictureBox();
            this.pbMonth3Status = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonth1Status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonth2Status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonth3Status)).BeginInit();
            this.SuspendLayout();
            // 
            // pbMonth1Status
            // 
            this.pbMonth1Status.Image = global::Syvetix.AffordableCareAct.Properties.Resources.GreyCheck;
            this.pbMonth1Status.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbMonth1Status.InitialImage")));
            this.pbMonth1Status.Location = new System.Drawing.Point(0, 0);
            this.pbMonth1Status.Name = "pbMonth1Status";
            this.pbMonth1Status.Size = new System.Drawing.Size(40, 40);
            this.pbMonth1Status.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbMonth1Status.TabIndex = 0;
            this.pbMonth1Status.TabStop = false;
            // 
            // pbMonth2Status
            // 
            this.pbMonth2Status.Image = global::Syvetix.AffordableCareAct.Properties.Resources.GreyCheck;
            this.pbMonth2Status.InitialImage = null;
            this.pbMonth2Status.Location = new System.Drawing.Point(53, 0);
            this.pbMonth2Status.Name = "pbMonth2Status";
            this.pbMonth2Status.Size = new System.Drawing.Size(40, 40);
            this.pbMonth2Status.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbMonth2Status.TabIndex = 1;
            this.pbMonth2Status.TabStop = false;
            // 
            // pbMonth3Status
            // 
            this.pbMonth3Status.Image = global::Syvetix.AffordableCareAct.Properties.Resources.GreyCheck;
            this.pbMonth3Status.InitialImage = null;
            this.pbMonth3Status.Location = new System.Drawing.Point(106, 0);
            this.pbMonth3Status.Name = "pbMonth3Status";
            this.pbMonth3Status.Size = new System.Drawing.Size(40, 40);
            this.pbMonth3Status.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbMonth3Status.TabIndex = 2;
            this.pbMonth3Status.TabStop = false;
            // 
            // MonthlyStatusesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbMonth3Status);
            this.Controls.Add(this.pbMonth2Status);
            this.Controls.Add(this.pbMonth1Status);
            this.Name = "MonthlyStatusesControl";
            this.Size = new System.Drawing.Size(161, 40);
            ((System.ComponentModel.ISupportInitialize)(this.pbMonth1Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonth2Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMonth3Status)).EndInit();
            this.ResumeLayout(false);
            
        }

        #endregion

        private System.Windows.Forms.PictureBox pbMonth1Status;
        private System.Windows.Forms.PictureBox pbMonth2Status;
        private System.Windows.Forms.PictureBox pbMonth3Status;

    }
}
