/*
 * Shows a fixed-size dialog that explains the rate-of-pay affordability safe harbor, with one
 * hourly and one salary worked example. The constructor lays out the designer labels, then
 * rewrites the four labels that mention the percentage, using the engine's value for the given
 * year. The designer's 9.56% figures therefore show only until the constructor replaces them. The
 * example inputs ($10/hr, 130 hours, $1000) stay fixed in the designer text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.AffordableCareAct
{
	public class RateOfPaySafeHarborExplanationForm : Form
	{
		#region Class Variables

		private System.ComponentModel.IContainer components;
		private Label lblHeader;
		private Button bClose;
		private Label lblAffordability;
		private Label lblTheRateOfPay;
		private Label lblNote;
		private Label lblHourly;
		private Label lblLowestRateofPay;
		private Label lblCalc1;
		private Label lblcalc2;
		private Label lblSalary;
		private Label lblEmployeesMonthly;
		private Label lblEmployeeOnlyPremium;

		#endregion Class Variables
	
		/// <summary>
		/// year picks the percentage from the engine, and every figure shown is derived from it.
		/// </summary>
		public RateOfPaySafeHarborExplanationForm(int year)
		{
			// This must run first because it creates the labels and loads their designer text,
			// which the assignments below then replace.
			InitializeComponent();

			// The percentage is a fraction: 0.0956 shows as "9.56%", and 1300 x 0.0956 gives $124.28.
			var percentage = AcaEngine.AcaAffordabilityDeterminationPercentage(year);
			// F2 rounds only for display; the dollar maximums below use the unrounded fraction.
			var percent = (percentage * 100).ToString("F2") + "%";

			// 1300 is the $10/hr x 130 hours of the hourly example, and 1000 is the salary
			// example's monthly pay. "C" formats with the current culture.
			var hourlyPremiumMax = (1300 * percentage).ToString("C");
			var salaryPremiumMax = (1000 * percentage).ToString("C");

			// Replaces the resource text loaded in InitializeComponent, filling {0} with the
			// formatted percent.
			lblAffordability.Text = string.Format(
				@"Affordability will be determined on a monthly basis and will be calculated based on the employee’s lowest rate of pay during the plan’s start month.This lowest rate of pay will then be multiplied by 130(hours), and then multiplied by {0}.The Employee Only coverage level employee cost must then be equal to or less than the total of this calculation.", percent);

			// The same value fills {1} and {2}, because the product is also the cap that the
			// Employee Only premium must not exceed.
			lblcalc2.Text = string.Format(@"$1300 x {0} = {1}               Employee Only Premium <= {2}", percent, hourlyPremiumMax, hourlyPremiumMax);

			lblTheRateOfPay.Text = string.Format(@"The Rate of Pay method may also be used for salary employees. The calculation will take the employee’s monthly salary of the plan’s start month and multiply it by {0}. The Employee Only coverage level employee cost must then be equal to or less than the total of this calculation.", percent);

			// The salary example mirrors the hourly one; at 0.0956, $1000 x 0.0956 gives $95.60.
			lblEmployeeOnlyPremium.Text = string.Format(@"$1000 x {0} = {1}                        Employee Only Premium <= {2}", percent, salaryPremiumMax, salaryPremiumMax);
		}//constructor

		private void bClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Windows Designer generated code

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on explicit disposal, then lets the base form
			// finish.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RateOfPaySafeHarborExplanationForm));
			this.lblHeader = new System.Windows.Forms.Label();
			this.bClose = new System.Windows.Forms.Button();
			this.lblAffordability = new System.Windows.Forms.Label();
			this.lblTheRateOfPay = new System.Windows.Forms.Label();
			this.lblNote = new System.Windows.Forms.Label();
			this.lblHourly = new System.Windows.Forms.Label();
			this.lblLowestRateofPay = new System.Windows.Forms.Label();
			this.lblCalc1 = new System.Windows.Forms.Label();
			this.lblcalc2 = new System.Windows.Forms.Label();
			this.lblSalary = new System.Windows.Forms.Label();
			this.lblEmployeesMonthly = new System.Windows.Forms.Label();
			this.lblEmployeeOnlyPremium = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.lblHeader.Location = new System.Drawing.Point(18, 6);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(103, 17);
			this.lblHeader.TabIndex = 0;
			this.lblHeader.Text = "Rate of Pay: ";
			// 
			// bClose
			// 
			this.bClose.Location = new System.Drawing.Point(474, 390);
			this.bClose.Name = "bClose";
			this.bClose.Size = new System.Drawing.Size(75, 23);
			this.bClose.TabIndex = 2;
			this.bClose.Text = "Close";
			this.bClose.UseVisualStyleBackColor = true;
			this.bClose.Click += new System.EventHandler(this.bClose_Click);
			// 
			// lblAffordability
			// 
			this.lblAffordability.AutoSize = true;
			this.lblAffordability.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			this.lblAffordability.Location = new System.Drawing.Point(19, 27);
			this.lblAffordability.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblAffordability.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblAffordability.Name = "lblAffordability";
			this.lblAffordability.Size = new System.Drawing.Size(530, 80);
			this.lblAffordability.TabIndex = 6;
			this.lblAffordability.Text = resources.GetString("lblAffordability.Text");
			// 
			// lblTheRateOfPay
			// 
			this.lblTheRateOfPay.AutoSize = true;
			this.lblTheRateOfPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			this.lblTheRateOfPay.Location = new System.Drawing.Point(19, 197);
			this.lblTheRateOfPay.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblTheRateOfPay.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblTheRateOfPay.Name = "lblTheRateOfPay";
			this.lblTheRateOfPay.Size = new System.Drawing.Size(530, 64);
			this.lblTheRateOfPay.TabIndex = 7;
			this.lblTheRateOfPay.Text = resources.GetString("lblTheRateOfPay.Text");
			// 
			// lblNote
			// 
			this.lblNote.AutoSize = true;
			this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNote.Location = new System.Drawing.Point(19, 324);
			this.lblNote.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblNote.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(530, 64);
			this.lblNote.TabIndex = 8;
			this.lblNote.Text = resources.GetString("lblNote.Text");
			// 
			// lblHourly
			// 
			this.lblHourly.AutoSize = true;
			this.lblHourly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHourly.Location = new System.Drawing.Point(19, 117);
			this.lblHourly.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblHourly.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblHourly.Name = "lblHourly";
			this.lblHourly.Size = new System.Drawing.Size(530, 16);
			this.lblHourly.TabIndex = 9;
			this.lblHourly.Text = "Hourly Employee Example: ";
			// 
			// lblLowestRateofPay
			// 
			this.lblLowestRateofPay.AutoSize = true;
			this.lblLowestRateofPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			this.lblLowestRateofPay.Location = new System.Drawing.Point(19, 134);
			this.lblLowestRateofPay.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblLowestRateofPay.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblLowestRateofPay.Name = "lblLowestRateofPay";
			this.lblLowestRateofPay.Size = new System.Drawing.Size(530, 16);
			this.lblLowestRateofPay.TabIndex = 10;
			this.lblLowestRateofPay.Text = "Employee’s lowest rate of pay = $10/hr";
			// 
			// lblCalc1
			// 
			this.lblCalc1.AutoSize = true;
			this.lblCalc1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			this.lblCalc1.Location = new System.Drawing.Point(91, 150);
			this.lblCalc1.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblCalc1.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblCalc1.Name = "lblCalc1";
			this.lblCalc1.Size = new System.Drawing.Size(530, 16);
			this.lblCalc1.TabIndex = 11;
			this.lblCalc1.Text = "$10.00 x 130 hours = $1300";
			// 
			// lblcalc2
			// 
			this.lblcalc2.AutoSize = true;
			this.lblcalc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			this.lblcalc2.Location = new System.Drawing.Point(115, 166);
			this.lblcalc2.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblcalc2.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblcalc2.Name = "lblcalc2";
			this.lblcalc2.Size = new System.Drawing.Size(530, 16);
			this.lblcalc2.TabIndex = 12;
			this.lblcalc2.Text = "$1300 x 9.56% = $124.28               Employee Only Premium <= $124.28";
			// 
			// lblSalary
			// 
			this.lblSalary.AutoSize = true;
			this.lblSalary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSalary.Location = new System.Drawing.Point(19, 261);
			this.lblSalary.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblSalary.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblSalary.Name = "lblSalary";
			this.lblSalary.Size = new System.Drawing.Size(530, 16);
			this.lblSalary.TabIndex = 13;
			this.lblSalary.Text = "Salary Employee Example: ";
			// 
			// lblEmployeesMonthly
			// 
			this.lblEmployeesMonthly.AutoSize = true;
			this.lblEmployeesMonthly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			this.lblEmployeesMonthly.Location = new System.Drawing.Point(19, 277);
			this.lblEmployeesMonthly.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblEmployeesMonthly.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblEmployeesMonthly.Name = "lblEmployeesMonthly";
			this.lblEmployeesMonthly.Size = new System.Drawing.Size(530, 16);
			this.lblEmployeesMonthly.TabIndex = 14;
			this.lblEmployeesMonthly.Text = "Employee’s monthly salary = $1000/month";
			// 
			// lblEmployeeOnlyPremium
			// 
			this.lblEmployeeOnlyPremium.AutoSize = true;
			this.lblEmployeeOnlyPremium.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			this.lblEmployeeOnlyPremium.Location = new System.Drawing.Point(97, 293);
			this.lblEmployeeOnlyPremium.MaximumSize = new System.Drawing.Size(530, 0);
			this.lblEmployeeOnlyPremium.MinimumSize = new System.Drawing.Size(530, 0);
			this.lblEmployeeOnlyPremium.Name = "lblEmployeeOnlyPremium";
			this.lblEmployeeOnlyPremium.Size = new System.Drawing.Size(530, 16);
			this.lblEmployeeOnlyPremium.TabIndex = 15;
			this.lblEmployeeOnlyPremium.Text = "$1000 x 9.56% = $95.60                        Employee Only Premium <= $95.60";
			// 
			// RateOfPaySafeHarborExplanationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(568, 425);
			this.Controls.Add(this.lblEmployeeOnlyPremium);
			this.Controls.Add(this.lblEmployeesMonthly);
			this.Controls.Add(this.lblSalary);
			this.Controls.Add(this.lblcalc2);
			this.Controls.Add(this.lblCalc1);
			this.Controls.Add(this.lblLowestRateofPay);
			this.Controls.Add(this.lblHourly);
			this.Controls.Add(this.lblTheRateOfPay);
			this.Controls.Add(this.lblAffordability);
			this.Controls.Add(this.bClose);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.lblNote);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RateOfPaySafeHarborExplanationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rate of Pay Safe Harbor";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}//public class RateOfPaySafeHarborExplanationForm : Form
}//namespace Syvetix.AffordableCareAct
