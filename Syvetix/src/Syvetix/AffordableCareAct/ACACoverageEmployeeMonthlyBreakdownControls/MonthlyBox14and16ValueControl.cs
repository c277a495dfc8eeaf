/*
 * Shows three consecutive months of a code string as icons, one PictureBox per month. The
 * list-taking constructor and UpdateBox14and16ValueControl both read three adjacent entries of a
 * month-indexed list and pass each one to assignIconToControl, which maps the code to an image
 * resource. The parameterless constructor leaves the designer's default OneA image in all three
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.AffordableCareAct.ACACoverageEmployeeMonthlyBreakdownControls
{
    public partial class MonthlyBox14and16ValueControl : UserControl
    {
        public MonthlyBox14and16ValueControl()
        {
            InitializeComponent();
        }

        public MonthlyBox14and16ValueControl(List<String> Values, int startingMonth)
        {
            InitializeComponent();
            // startingMonth is 1-based, and the list is read at startingMonth - 1 through
            // startingMonth + 1. So startingMonth 4 shows entries 3, 4 and 5, which are months 4
            // to 6 if entry 0 is month 1. startingMonth must be at least 1 and Values must hold at
            // least startingMonth + 2 entries, or the List indexer throws
            // ArgumentOutOfRangeException.
            assignIconToControl(pbMonth1Icon, Values[startingMonth - 1]);
            assignIconToControl(pbMonth2Icon, Values[startingMonth]);
            assignIconToControl(pbMonth3Icon, Values[startingMonth + 1]);
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "1a" or " 1A" falls to default. A null value
        /// also reaches default, because a string switch with no null case sends null there. In
        /// that case the box is cleared rather than keeping its previous icon.
        /// </summary>
        private void assignIconToControl(PictureBox pb, String value)
        {
            switch (value)
            {
                case "1A":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.OneA;
                        break;
                case "1B":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.OneB;
                    break;
                case "1C":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.OneC;
                    break;
                case "1D":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.OneD;
                    break;
                case "1E":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.OneE;
                    break;
                case "1F":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.OneF;
                    break;
                case "1G":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.OneG;
                    break;
                case "1H":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.OneH;
                    break;
                case "1I":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.OneI;
                    break;
                case "2A":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.TwoA;
                    break;
                case "2B":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.TwoB;
                    break;
                case "2C":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.TwoC;
                    break;
                case "2D":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.TwoD;
                    break;
                case "2E":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.TwoE;
                    break;
                case "2F":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.TwoF;
                    break;
                case "2G":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.TwoG;
                    break;
                case "2H":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.TwoH;
                    break;
                case "2I":
                    pb.Image = global::Syvetix.AffordableCareAct.Properties.Resources.TwoI;
                    break;

                default:
                    pb.Image = null;
                    break;

            }
        }

        public void UpdateBox14and16ValueControl(List<String> Values, int startingMonth)
        {
            // Uses the same three-entry window and the same bounds on startingMonth as the
            // constructor. Every box is reassigned, so a code with no icon clears the image shown
            // before.
            assignIconToControl(pbMonth1Icon, Values[startingMonth - 1]);
            assignIconToControl(pbMonth2Icon, Values[startingMonth]);
            assignIconToControl(pbMonth3Icon, Values[startingMonth + 1]);
        }
        public override string ToString()
        {
            // Reports the three label texts, not the icon codes. The labels start with no text
            // from the designer.
            return String.Format("{0}, {1}, {2}", lblValue1.Text, lblValue2.Text, lblValue3.Text);
        }
    }
}
