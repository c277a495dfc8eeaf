namespace Syvetix.AffordableCareAct {
	partial class AcaDynamicsMinimumCodeSetupControl {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.clbEmployeeFamily = new System.Windows.Forms.CheckedListBox();
			this.clbEmployeeChildren = new System.Windows.Forms.CheckedListBox();
			this.clbEmployeeSpouse = new System.Windows.Forms.CheckedListBox();
			this.clbEmployeeOnly = new System.Windows.Forms.CheckedListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// clbEmployeeFamily
			// 
			this.clbEmployeeFamily.CheckOnClick = true;
			this.clbEmployeeFamily.FormattingEnabled = true;
			this.clbEmployeeFamily.HorizontalScrollbar = true;
			this.clbEmployeeFamily.Location = new System.Drawing.Point(18, 153);
			this.clbEmployeeFamily.Name = "clbEmployeeFamily";
			this.clbEmployeeFamily.Size = new System.Drawing.Size(208, 109);
			this.clbEmployeeFamily.TabIndex = 1;
			this.clbEmployeeFamily.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbEmployeeFamily_ItemCheck);
			// 
			// clbEmployeeChildren
			// 
			this.clbEmployeeChildren.CheckOnClick = true;
			this.clbEmployeeChildren.FormattingEnabled = true;
			this.clbEmployeeChildren.HorizontalScrollbar = true;
			this.clbEmployeeChildren.Location = new System.Drawing.Point(253, 153);
			this.clbEmployeeChildren.Name = "clbEmployeeChildren";
			this.clbEmployeeChildren.Size = new System.Drawing.Size(208, 109);
			this.clbEmployeeChildren.TabIndex = 4;
			this.clbEmployeeChildren.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbEmployeeChildren_ItemCheck);
			// 
			// clbEmployeeSpouse
			// 
			this.clbEmployeeSpouse.CheckOnClick = true;
			this.clbEmployeeSpouse.FormattingEnabled = true;
			this.clbEmployeeSpouse.HorizontalScrollbar = true;
			this.clbEmployeeSpouse.Location = new System.Drawing.Point(253, 17);
			this.clbEmployeeSpouse.Name = "clbEmployeeSpouse";
			this.clbEmployeeSpouse.Size = new System.Drawing.Size(208, 109);
			this.clbEmployeeSpouse.TabIndex = 5;
			this.clbEmployeeSpouse.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbEmployeeSpouse_ItemCheck);
			// 
			// clbEmployeeOnly
			// 
			this.clbEmployeeOnly.CheckOnClick = true;
			this.clbEmployeeOnly.FormattingEnabled = true;
			this.clbEmployeeOnly.HorizontalScrollbar = true;
			this.clbEmployeeOnly.Location = new System.Drawing.Point(18, 17);
			this.clbEmployeeOnly.Name = "clbEmployeeOnly";
			this.clbEmployeeOnly.Size = new System.Drawing.Size(208, 109);
			this.clbEmployeeOnly.TabIndex = 6;
			this.clbEmployeeOnly.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbEmployeeOnly_ItemCheck);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(126, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "Employee Only Coverage";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(242, 1);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(150, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "Employee + Spouse Coverage";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(242, 137);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(152, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "Employee + Children Coverage";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 137);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(143, 13);
			this.label4.TabIndex = 10;
			this.label4.Text = "Employee + Family Coverage";
			// 
			// AcaDynamicsMinimumCodeSetupControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.clbEmployeeOnly);
			this.Controls.Add(this.clbEmployeeSpouse);
			this.Controls.Add(this.clbEmployeeChildren);
			this.Controls.Add(this.clbEmployeeFamily);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "AcaDynamicsMinimumCodeSetupControl";
			this.Size = new System.Drawing.Size(469, 269);
			this.Load += new System.EventHandler(this.AcaDynamicsMinimumCodeSetupControl_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.CheckedListBox clbEmployeeFamily;
		private System.Windows.Forms.CheckedListBox clbEmployeeChildren;
		private System.Windows.Forms.CheckedListBox clbEmployeeSpouse;
		private System.Windows.Forms.CheckedListBox clbEmployeeOnly;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
	}
}
