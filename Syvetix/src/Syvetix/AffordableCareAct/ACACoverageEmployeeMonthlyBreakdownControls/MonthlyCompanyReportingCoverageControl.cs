/*
 * Shows a company identifier under each of three month slots, one label per slot. Text and
 * visibility are set per slot by a slot number from 1 to 3.
 */
using System;
using System.Windows.Forms;

namespace Syvetix.AffordableCareAct.ACACoverageEmployeeMonthlyBreakdownControls
{
    public partial class MonthlyCompanyReportingCoverageControl : UserControl
    {
        public MonthlyCompanyReportingCoverageControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The labels start as "Comp" from the designer, and this overload replaces all three at
        /// once in slot order.
        /// </summary>
        public MonthlyCompanyReportingCoverageControl(String compIDMonth1, String compIDMonth2, String compIDMonth3)
        {
            InitializeComponent();
            lblCompanyMonth1.Text = compIDMonth1;
            lblCompanyMonth2.Text = compIDMonth2;
            lblCompanyMonth3.Text = compIDMonth3;
        }

        /// <summary>
        /// month is a slot number within this control, 1 to 3, not a calendar month. Any other
        /// value is ignored silently, so UpdateMonthCompanyID(4, ...) changes nothing.
        /// </summary>
        public void UpdateMonthCompanyID(int month, String compID)
        {
            switch (month)
            {
                case 1:
                    lblCompanyMonth1.Text = compID;
                    break;
                case 2:
                    lblCompanyMonth2.Text = compID; 
                    break;
                case 3:
                    lblCompanyMonth3.Text = compID;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Equivalent to three UpdateMonthCompanyID calls in slot order.
        /// </summary>
        public void UpdateAllMonthsCompanyReporting(String month1CompID, String month2CompID, String month3CompID)
        {
            UpdateMonthCompanyID(1, month1CompID);
            UpdateMonthCompanyID(2, month2CompID);
            UpdateMonthCompanyID(3, month3CompID);
        }

        /// <summary>
        /// Hidden labels keep their text, so showing a slot again restores its last identifier.
        /// </summary>
        internal void UpdateAllMonthsCompanyVisibility(bool visMonth1, bool visMonth2, bool visMonth3)
        {
            updateMonthVisibility(1, visMonth1);
            updateMonthVisibility(2, visMonth2);
            updateMonthVisibility(3, visMonth3);
        }

        /// <summary>
        /// Uses the same slot numbering and ignores out-of-range values, as UpdateMonthCompanyID
        /// does.
        /// </summary>
        private void updateMonthVisibility(int month, bool visibility)
        {
            switch(month)
            {
                case 1:
                    lblCompanyMonth1.Visible = visibility;
                    break;
                case 2:
                    lblCompanyMonth2.Visible = visibility;
                    break;
                case 3:
                    lblCompanyMonth3.Visible = visibility;
                    break;
                default:
                    break;
            }
        }
    }
}
