/*
 * Shows a fixed-size dialog explaining the Federal W-2 wages affordability safe harbor through
 * static labels, two of whose texts load from the form's resources, with a Close button as its
 * only action.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace Syvetix.AffordableCareAct
{
	public class W2SafeHarborExplanationForm : Form
	{
		#region Class Variables

		private System.ComponentModel.IContainer components;
		private Label lblHeader;
		private Button bClose;
		private Label lblW2Affordability1;
		private Label lblW2Affordability2;
		private Label lblW2Affordability3;
		private Label lblNote;

		#endregion Class Variables
	
		public W2SafeHarborExplanationForm()
		{
			InitializeComponent();

		}//constructor

		/// <summary>
		/// Close disposes a modeless form, but a ShowDialog caller must dispose it afterwards.
		/// </summary>
		private void bClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void llDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(@"https://www.law.cornell.edu/uscode/text/26/414");

		}//private void llDescription_LinkClicked

		#region Windows Designer generated code

		/// <summary>
		/// The container is disposed only when disposing is true, so nothing managed is touched
		/// from the finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout stays suspended while the controls are set up; each label's width is fixed at 530
		/// with no height limit, so AutoSize wraps text downward.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(W2SafeHarborExplanationForm));
			this.lblHeader = new System.Windows.Forms.Label();
			this.bClose = new System.Windows.Forms.Button();
			this.lblW2Affordability1 = new System.Windows.Forms.Label();
			this.lblW2Affordability2 = new System.Windows.Forms.Label();
			this.lblW2Affordability3 = new System.Windows.Forms.Label();
			this.lblNote = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.lblHeader.Location = new System.Drawing.Point(18, 6);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(156, 17);
			this.lblHeader.TabIndex = 0;
			this.lblHeader.Text = "Federal W-2 Wages:";
			// 
			// bClose
			// 
			this.bClose.Location = new System.Drawing.Point(474, 242);
			this.bClose.Name = "bClose";
			this.bClose.Size = new System.Drawing.Size(75, 23);
			this.bClose.TabIndex = 2;
			this.bClose.Text = "Close";
			this.bClose.UseVisualStyleBackColor = true;
			this.bClose.Click += new System.EventHandler(this.bClose_Click);
			// 
			// lblW2Affordability1
			// 
			this.lblW2Affordability1.AutoSize = true;
			this.lblW2Affordability1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			this.lblW2Affordability1.Location = new System.Drawing.Point(19, 32);
			this.lblW2Affordability1.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblW2Affordability1.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblW2Affordability1.Name = "lblW2Affordability1";
			this.lblW2Affordability1.Size = new System.Drawing.Size(530, 32);
			this.lblW2Affordability1.TabIndex = 6;
			this.lblW2Affordability1.Text = "Affordability will be determined at the end of the calendar year based on the em" +
    "ployee’s YTD W-2 Wages (Box 1) and the YTD Employee Only coverage level employee" +
    " cost.";
			// 
			// lblW2Affordability2
			// 
			this.lblW2Affordability2.AutoSize = true;
			this.lblW2Affordability2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			this.lblW2Affordability2.Location = new System.Drawing.Point(19, 74);
			this.lblW2Affordability2.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblW2Affordability2.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblW2Affordability2.Name = "lblW2Affordability2";
			this.lblW2Affordability2.Size = new System.Drawing.Size(530, 48);
			this.lblW2Affordability2.TabIndex = 7;
			this.lblW2Affordability2.Text = resources.GetString("lblW2Affordability2.Text");
			// 
			// lblW2Affordability3
			// 
			this.lblW2Affordability3.AutoSize = true;
			this.lblW2Affordability3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			this.lblW2Affordability3.Location = new System.Drawing.Point(19, 132);
			this.lblW2Affordability3.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblW2Affordability3.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblW2Affordability3.Name = "lblW2Affordability3";
			this.lblW2Affordability3.Size = new System.Drawing.Size(530, 48);
			this.lblW2Affordability3.TabIndex = 8;
			this.lblW2Affordability3.Text = resources.GetString("lblW2Affordability3.Text");
			// 
			// lblNote
			// 
			this.lblNote.AutoSize = true;
			this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNote.Location = new System.Drawing.Point(19, 190);
			this.lblNote.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblNote.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(530, 32);
			this.lblNote.TabIndex = 9;
			this.lblNote.Text = "Note: Employees not employed for the full calendar year will have their wages adj" +
    "usted based on the number of months in which coverage was offered. ";
			// 
			// W2SafeHarborExplanationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(568, 277);
			this.Controls.Add(this.lblNote);
			this.Controls.Add(this.lblW2Affordability3);
			this.Controls.Add(this.lblW2Affordability2);
			this.Controls.Add(this.lblW2Affordability1);
			this.Controls.Add(this.bClose);
			this.Controls.Add(this.lblHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "W2SafeHarborExplanationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Federal W-2 Safe Harbor";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}//public class W2SafeHarborExplanationForm : Form
}//namespace Syvetix.AffordableCareAct
