/*
 * Shows coverage availability for three consecutive months as icons in three picture boxes that
 * sit side by side, each starting with the grey check image. The list constructor picks the three
 * months out of a list by a one-based starting month and sets each box at once. The public update
 * methods replace one image, or all three, later. Every path maps a status to an image through the
 * same six-case switch, so a status outside those cases leaves the box's current image in place.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.AffordableCareAct.ACACoverageEmployeeMonthlyBreakdownControls
{
    public partial class MonthlyStatusesControl : UserControl
    {
        /// <summary>
        /// Leaves all three boxes showing the grey check they start with.
        /// </summary>
        public MonthlyStatusesControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// startingMonth is one-based: with startingMonth 4 the boxes read Values[3], Values[4] and
        /// Values[5]. The list needs at least startingMonth + 2 entries and startingMonth must be
        /// at least 1, or the list indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public MonthlyStatusesControl(List<AcaCoverageAvailability> Values, int startingMonth)
        {
            this.InitializeComponent();

            this.assignIconToControl(this.pbMonth1Status, Values[startingMonth - 1]);
            this.assignIconToControl(this.pbMonth2Status, Values[startingMonth]);
            this.assignIconToControl(this.pbMonth3Status, Values[startingMonth + 1]);
        }

        /// <summary>
        /// OfferedButEmployeeNotCovered and OutOfScope both get the grey check, the same image a
        /// box starts with, so on screen they look like a month that was never set. A value not
        /// listed falls through the switch and the box keeps its old image.
        /// </summary>
        private void assignIconToControl(PictureBox pb, AcaCoverageAvailability value)
        {
            switch (value)
            {
                case AcaCoverageAvailability.YesMinimumStandard:
                    pb.Image = Properties.Resources.GreenCheck;
                    break;
                case AcaCoverageAvailability.YesMinimumStandardAndPremiumRateAffordabilityQualification:
                    pb.Image = Properties.Resources.FadedGreenCheck;
                    break;
                case AcaCoverageAvailability.No:
                    pb.Image = Properties.Resources.RedX;
                    break;
                case AcaCoverageAvailability.NoButPremiumRateAffordabilityQualification:
                    pb.Image = Properties.Resources.FadedRedX;
                    break;
                case AcaCoverageAvailability.OfferedButEmployeeNotCovered:
                    pb.Image = Properties.Resources.GreyCheck;
                    break;
                case AcaCoverageAvailability.OutOfScope:
                    pb.Image = Properties.Resources.GreyCheck;
                    break;
            }
        }

        /// <summary>
        /// Repeats the mapping of assignIconToControl for the first box, so a change to the icon
        /// mapping has to be made here, in the two sibling update methods and in
        /// assignIconToControl alike.
        /// </summary>
        public void updateMonthOneImage(AcaCoverageAvailability status)
        {
            switch (status)
            {
                case AcaCoverageAvailability.YesMinimumStandard:
                    pbMonth1Status.Image = Properties.Resources.GreenCheck;
                    break;
                case AcaCoverageAvailability.YesMinimumStandardAndPremiumRateAffordabilityQualification:
                    pbMonth1Status.Image = Properties.Resources.FadedGreenCheck;
                    break;
                case AcaCoverageAvailability.No:
                    pbMonth1Status.Image = Properties.Resources.RedX;
                    break;
                case AcaCoverageAvailability.NoButPremiumRateAffordabilityQualification:
                    pbMonth1Status.Image = Properties.Resources.FadedRedX;
                    break;
                case AcaCoverageAvailability.OfferedButEmployeeNotCovered:
                    pbMonth1Status.Image = Properties.Resources.GreyCheck;
                    break;
                case AcaCoverageAvailability.OutOfScope:
                    pbMonth1Status.Image = Properties.Resources.GreyCheck;
                    break;
            }
        }

        /// <summary>
        /// Same mapping, applied to the second box.
        /// </summary>
        public void updateMonthTwoImage(AcaCoverageAvailability status)
        {
            switch (status)
            {
                case AcaCoverageAvailability.YesMinimumStandard:
                    pbMonth2Status.Image = Properties.Resources.GreenCheck;
                    break;
                case AcaCoverageAvailability.YesMinimumStandardAndPremiumRateAffordabilityQualification:
                    pbMonth2Status.Image = Properties.Resources.FadedGreenCheck;
                    break;
                case AcaCoverageAvailability.No:
                    pbMonth2Status.Image = Properties.Resources.RedX;
                    break;
                case AcaCoverageAvailability.NoButPremiumRateAffordabilityQualification:
                    pbMonth2Status.Image = Properties.Resources.FadedRedX;
                    break;
                case AcaCoverageAvailability.OfferedButEmployeeNotCovered:
                    pbMonth2Status.Image = Properties.Resources.GreyCheck;
                    break;
                case AcaCoverageAvailability.OutOfScope:
                    pbMonth2Status.Image = Properties.Resources.GreyCheck;
                    break;
            }
        }

        /// <summary>
        /// Same mapping for the third box; here the two grey cases share one branch, which gives
        /// the same result as the separate branches elsewhere.
        /// </summary>
        public void updateMonthThreeImage(AcaCoverageAvailability status)
        {
            switch (status)
            {
                case AcaCoverageAvailability.YesMinimumStandard:
                    pbMonth3Status.Image = Properties.Resources.GreenCheck;
                    break;
                case AcaCoverageAvailability.YesMinimumStandardAndPremiumRateAffordabilityQualification:
                    pbMonth3Status.Image = Properties.Resources.FadedGreenCheck;
                    break;
                case AcaCoverageAvailability.No:
                    pbMonth3Status.Image = Properties.Resources.RedX;
                    break;
                case AcaCoverageAvailability.NoButPremiumRateAffordabilityQualification:
                    pbMonth3Status.Image = Properties.Resources.FadedRedX;
                    break;
                case AcaCoverageAvailability.OfferedButEmployeeNotCovered:
                case AcaCoverageAvailability.OutOfScope:
                    pbMonth3Status.Image = Properties.Resources.GreyCheck;
                    break;
            }
        }

        /// <summary>
        /// Each argument goes only to its own box, so the three updates don't depend on each other
        /// or on their order.
        /// </summary>
        public void UpdateAllMonthsImages(AcaCoverageAvailability month1, AcaCoverageAvailability month2, AcaCoverageAvailability month3)
        {
            updateMonthOneImage(month1);
            updateMonthTwoImage(month2);
            updateMonthThreeImage(month3);
        }
    }
}
