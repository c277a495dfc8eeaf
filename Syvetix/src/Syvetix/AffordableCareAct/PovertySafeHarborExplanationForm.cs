/*
 * Shows a fixed-size dialog that explains the Federal Poverty Line affordability safe harbor for
 * one year. The constructor builds the designer labels, then overwrites lblAfford with a sentence
 * whose dollar amounts and percentage come from AcaEngine for that year. The other labels keep
 * their designer text. The Close button ends the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace Syvetix.AffordableCareAct
{
	public class PovertySafeHarborExplanationForm : Form
	{
		#region Class Variables

		private System.ComponentModel.IContainer components;
		private Label lblHeader;
		private Button bClose;
		private Label lblAfford;
		private Label lblAfford2;
		private Label lblNote;

		#endregion Class Variables
	
		public PovertySafeHarborExplanationForm(int year)
		{
			// This runs first so lblAfford exists; its resource text is then replaced by the
			// sentence built below.
			InitializeComponent();

			// "C" formats the amount as currency in the current culture.
			var povertyLine = AcaEngine.AcaIndividualPovertyLine(year).ToString("C");

			// The engine returns the percentage as a fraction, so it is scaled by 100 and shown
			// with two decimals: 0.0956 becomes "9.56%".
			var percent = (AcaEngine.AcaPovertyLineSafeHarborPercentage(year) * 100).ToString("F2") + "%";

			// The monthly maximum comes from the engine rather than from the line and percentage, so
			// the sentence reads consistently only while those engine values agree.
			var monthlyMax = AcaEngine.AcaProvertyLineSafeHarborMonthlyPremiumMax(year).ToString("C");

			lblAfford.Text = @"Affordability is determined based on the Federal Poverty Line of " + povertyLine + ". The Employee Only coverage level employee cost must not be more than " + percent + " of the Federal Poverty Line per month, which equates to " + monthlyMax + " per month.";

		}//constructor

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
		/// Disposes the designer's component container only on explicit disposal, then lets the
		/// base form finish.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PovertySafeHarborExplanationForm));
			this.lblHeader = new System.Windows.Forms.Label();
			this.bClose = new System.Windows.Forms.Button();
			this.lblAfford = new System.Windows.Forms.Label();
			this.lblAfford2 = new System.Windows.Forms.Label();
			this.lblNote = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.lblHeader.Location = new System.Drawing.Point(18, 6);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(169, 17);
			this.lblHeader.TabIndex = 0;
			this.lblHeader.Text = "Federal Poverty Line: ";
			// 
			// bClose
			// 
			this.bClose.Location = new System.Drawing.Point(474, 222);
			this.bClose.Name = "bClose";
			this.bClose.Size = new System.Drawing.Size(75, 23);
			this.bClose.TabIndex = 2;
			this.bClose.Text = "Close";
			this.bClose.UseVisualStyleBackColor = true;
			this.bClose.Click += new System.EventHandler(this.bClose_Click);
			// 
			// lblAfford
			// 
			this.lblAfford.AutoSize = true;
			this.lblAfford.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			this.lblAfford.Location = new System.Drawing.Point(19, 47);
			this.lblAfford.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblAfford.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblAfford.Name = "lblAfford";
			this.lblAfford.Size = new System.Drawing.Size(530, 48);
			this.lblAfford.TabIndex = 6;
			this.lblAfford.Text = resources.GetString("lblAfford.Text");
			// 
			// lblAfford2
			// 
			this.lblAfford2.AutoSize = true;
			this.lblAfford2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			this.lblAfford2.Location = new System.Drawing.Point(19, 114);
			this.lblAfford2.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblAfford2.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblAfford2.Name = "lblAfford2";
			this.lblAfford2.Size = new System.Drawing.Size(530, 32);
			this.lblAfford2.TabIndex = 7;
			this.lblAfford2.Text = " This affordability safe harbor method may be used for exempt and non-exempt empl" +
    "oyees. ";
			// 
			// lblNote
			// 
			this.lblNote.AutoSize = true;
			this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNote.Location = new System.Drawing.Point(19, 171);
			this.lblNote.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblNote.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(530, 32);
			this.lblNote.TabIndex = 8;
			this.lblNote.Text = "Note: The Federal Poverty Line Safe Harbor is the default affordability calculati" +
    "on used for employees unless otherwise designated within an Affordability Group" +
    ". ";
			// 
			// PovertySafeHarborExplanationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(568, 257);
			this.Controls.Add(this.lblNote);
			this.Controls.Add(this.lblAfford2);
			this.Controls.Add(this.lblAfford);
			this.Controls.Add(this.bClose);
			this.Controls.Add(this.lblHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PovertySafeHarborExplanationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Federal Poverty Line Safe Harbor";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}//public class PovertySafeHarborExplanationForm : Form
}//namespace Syvetix.AffordableCareAct
