using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using Syvetix.AffordableCareAct.ACACoverageEmployeeMonthlyBreakdownControls;
using Syvetix.AffordableCareAct.ACADetailCoverageControls;
using TORVORIO.Messaging.Objects;
using Xunit;

namespace Syvetix.Tests
{
    public class BreakdownAndDialogTests
    {
        /// <summary>
        /// Aliases for the Employee calls below, whose status arguments run self, spouse,
        /// dependents, minimum value, safe harbor.
        /// </summary>
        private const AcaCoverageAvailability Yes = AcaCoverageAvailability.YesMinimumStandard, No = AcaCoverageAvailability.No, Declined = AcaCoverageAvailability.OfferedButEmployeeNotCovered;

        private static List<AcaCoverageAvailability> All(AcaCoverageAvailability status)
        {
            // Twelve entries, one per month; index 0 is January, as the month edits in the code
            // tests rely on.
            return Enumerable.Repeat(status, 12).ToList();
        }

        /// <summary>
        /// Each status and the full-time flag are the same in every month, so one month's codes
        /// hold for the whole year until a test edits the lists.
        /// </summary>
        private static EmployeeCoverageCollection Employee(int year, bool fullTime, AcaCoverageAvailability self, AcaCoverageAvailability spouse, AcaCoverageAvailability dependents, AcaCoverageAvailability minimumValue, AcaCoverageAvailability safeHarbor)
        {
            var breakdown = new AcaEmployeeCoverageMonthlyBreakdowns { Year = year };
            breakdown.MinimumEssentialCoverageSelfBreakdown.AvailabilityByMonth = All(self);
            breakdown.MinimumEssentialCoverageSpouseBreakdown.AvailabilityByMonth = All(spouse);
            breakdown.MinimumEssentialCoverageDependentsBreakdown.AvailabilityByMonth = All(dependents);
            breakdown.MinimumValueBreakdown.AvailabilityByMonth = All(minimumValue);
            breakdown.SafeHarborCoverageAvailabilityBreakdown = All(safeHarbor);
            // The per-month list and the yearly flag both come from fullTime, so they never
            // disagree here.
            breakdown.EligibilityBreakdown.FullYearFullTimeStatus = Enumerable.Repeat(fullTime, 12).ToList();
            breakdown.EligibilityBreakdown.WasFullTimeThisYear = fullTime;
            return new EmployeeCoverageCollection { FullYearMonthlyBreakdown = breakdown };
        }

        private static string AllMonths(EmployeeCoverageCollection collection)
        {
            return string.Join(" ", DynamicsAcaEngine.GetAca1095Lines14To16ResultsFromBreakdown(collection).Select(month => month.CoverageCode + "/" + month.SafeHarborCode));
        }

        private static string Codes(EmployeeCoverageCollection collection)
        {
            // Only the first month is kept, which stands for the year when every month was built
            // alike.
            return AllMonths(collection).Split(' ')[0];
        }

        private static void AssertEveryRowAndTheLegendShow(ACACoverageEmployeeMonthlyBreakdownControl control)
        {
            var table = Ui.Field<TableLayoutPanel>(control, "tlpMainTable");
            // The row heights plus RowCount + 1 pixels must fit within the table's height, so no
            // row is clipped.
            Assert.InRange(table.GetRowHeights().Sum() + table.RowCount + 1, 0, table.Height);
            // The legend's bottom edge must lie at or below the table's bottom and inside the
            // control.
            Assert.InRange(Ui.Field<Panel>(control, "panLegend").Bottom, table.Bottom, control.Height);
        }

        [Fact]
        public void MonthlyBreakdownShowsStatusesCodesAndReportingCompanies()
        {
            // The current year is used because the icon check below depends on today's month.
            int year = DateTime.Now.Year;
            var collection = Employee(year, true, Declined, Yes, Yes, Yes, AcaCoverageAvailability.EXPECTED_TO_BE_OFFERED);
            // Months 1 to 6 report TWO and months 7 to 12 report FOUR, so the two halves can be
            // told apart in the grid.
            collection.CompanyReportingCoverageByMonth = Enumerable.Range(1, 12).Select(m => m <= 6 ? "TWO" : "FOUR").ToList();
            var control = new ACACoverageEmployeeMonthlyBreakdownControl(new AcaAggregateGroup { Name = "Fabrikam Group" });
            using (Ui.Host(control))
            {
                control.SetCalculatedYear(year);
                control.AdjustControlVisualsForAggGroup(collection);
                var table = Ui.Field<TableLayoutPanel>(control, "tlpMainTable");
                // The group's layout shows the reporting companies before any update.
                Assert.Equal("FOUR", Ui.Field<Label>((Control)table.GetControlFromPosition(3, 7), "lblCompanyMonth1").Text);
                control.UpdateControl(collection, collection.CompanyReportingCoverageByMonth);

                Assert.Equal(year + " Monthly Breakdown", Ui.Field<Label>(control, "lblTitle").Text);
                // Column 1 of rows 1 to 4 holds one status control each.
                Assert.All(Enumerable.Range(1, 4), row => Assert.IsType<MonthlyStatusesControl>(table.GetControlFromPosition(1, row)));
                for (int month = 0; month < 12; month++)
                {
                    foreach (int row in new[] { 5, 6 })
                    {
                        // Each of columns 1 to 4 covers three months: index 7 (August) gives
                        // column 7 / 3 + 1 = 3 and icon pbMonth2Icon, since 7 % 3 + 1 = 2.
                        var box = (MonthlyBox14and16ValueControl)table.GetControlFromPosition(month / 3 + 1, row);
                        var icon = Ui.Field<PictureBox>(box, "pbMonth" + (month % 3 + 1) + "Icon");
                        // Icons are shown only for months already over: in May, Now.Month - 1 = 4,
                        // so indices 0 to 3 (January to April) have an image.
                        Assert.Equal(month < DateTime.Now.Month - 1, icon.Image != null);
                    }
                }
                // Cell (3, 7) covers months 7 to 9, so its first label is July, which reports
                // FOUR; in cell (2, 7), label 3 is June, which reports TWO.
                var reporting = (MonthlyCompanyReportingCoverageControl)table.GetControlFromPosition(3, 7);
                Assert.Equal("FOUR", Ui.Field<Label>(reporting, "lblCompanyMonth1").Text);
                Assert.Equal("TWO", Ui.Field<Label>((Control)table.GetControlFromPosition(2, 7), "lblCompanyMonth3").Text);
                // In this group case the legend holds this label; the part-time case below expects
                // it to be absent.
                Assert.Contains(Ui.Field<Label>(control, "lblLegendExpectNotToBeOffered"), Ui.Field<Panel>(control, "panLegend").Controls.Cast<Control>());
                AssertEveryRowAndTheLegendShow(control);
            }

            // Built without a group, for last year, with a part-time employee whose safe-harbor
            // input is No.
            var partTime = new ACACoverageEmployeeMonthlyBreakdownControl();
            using (Ui.Host(partTime))
            {
                partTime.SetCalculatedYear(year - 1);
                // The group is cleared and the layout is adjusted without a collection before the
                // first update.
                partTime.AssignAggGroup(null);
                partTime.AdjustControlVisualsForAggGroup();
                partTime.UpdateControl(Employee(year - 1, false, Yes, Yes, Yes, Yes, No));
                // A second update moves no legend entry and disposes the cells it replaces.
                var greyCheck = Ui.Field<PictureBox>(partTime, "pbGreyCheck");
                int greyCheckX = greyCheck.Left;
                var oldCell = Ui.Field<TableLayoutPanel>(partTime, "tlpMainTable").GetControlFromPosition(1, 1);
                partTime.UpdateControl(Employee(year - 1, false, Yes, Yes, Yes, Yes, No));
                Assert.Equal(greyCheckX, greyCheck.Left);
                // The cell placed by the first update is disposed once the second update replaces
                // it.
                Assert.True(oldCell.IsDisposed);
                Assert.Equal("Enrolled in Coverage", Ui.Field<Label>(partTime, "lblLegendCoverageOffered").Text);
                Assert.DoesNotContain(Ui.Field<Label>(partTime, "lblLegendExpectNotToBeOffered"), Ui.Field<Panel>(partTime, "panLegend").Controls.Cast<Control>());
                AssertEveryRowAndTheLegendShow(partTime);
            }
        }

        [Fact]
        public void Line14AndLine16CodesFollowTheForm1095CRules()
        {
            Assert.Equal("1A/", Codes(Employee(2024, true, Declined, Yes, Yes, Yes, Yes)));
            Assert.Equal("1E/2H", Codes(Employee(2024, true, Declined, Yes, Yes, Yes, AcaCoverageAvailability.YesMinimumStandardAndPremiumRateAffordabilityQualification)));
            Assert.Equal("1B/2C", Codes(Employee(2024, true, Yes, No, No, Yes, No)));
            // Spouse No with dependents Yes gives 1C; the reverse on the next line gives 1D with
            // 2G.
            Assert.Equal("1C/", Codes(Employee(2024, true, Declined, No, Yes, Yes, No)));
            Assert.Equal("1D/2G", Codes(Employee(2024, true, Declined, Yes, No, Yes, Yes)));
            Assert.Equal("1F/2C", Codes(Employee(2024, true, Yes, Yes, Yes, No, No)));
            Assert.Equal("1H/", Codes(Employee(2024, true, No, No, No, No, No)));
            Assert.Equal("1H/2B", Codes(Employee(2024, false, No, No, No, No, No)));
            // Never full time and enrolled in self-insured coverage from March: 1G in all twelve months.
            var selfInsured = Employee(2024, false, No, No, No, No, No);
            for (int month = 2; month < 12; month++)
            {
                // Indices 2 to 11 are March to December; January and February keep No with the
                // flag off, yet the assertion still expects 1G for them.
                selfInsured.FullYearMonthlyBreakdown.NonFullTimeEnrolledInSelfInsuredMec[month] = true;
                selfInsured.FullYearMonthlyBreakdown.MinimumEssentialCoverageSelfBreakdown.AvailabilityByMonth[month] = Yes;
            }
            Assert.Equal(string.Join(" ", Enumerable.Repeat("1G/", 12)), AllMonths(selfInsured));
            // The qualifying offer is 1A only while the employee is full time.
            var halfYear = Employee(2024, true, Declined, Yes, Yes, Yes, Yes);
            for (int month = 6; month < 12; month++)
            {
                // Indices 6 to 11 are July to December, so those six months become 1E/2B while
                // January to June stay 1A/.
                halfYear.FullYearMonthlyBreakdown.EligibilityBreakdown.FullYearFullTimeStatus[month] = false;
            }
            Assert.Equal(string.Join(" ", Enumerable.Repeat("1A/", 6).Concat(Enumerable.Repeat("1E/2B", 6))), AllMonths(halfYear));
        }

        [Fact]
        public void SafeHarborDialogsShowTheYearsFigures()
        {
            // The 2024 figures agree with each other: 14,580 × 8.39% = 1,223.262 a year, and / 12
            // = 101.9385, shown as $101.94.
            using (var poverty = new PovertySafeHarborExplanationForm(2024))
            {
                string text = Ui.Field<Label>(poverty, "lblAfford").Text;
                Assert.Contains("$14,580.00", text);
                Assert.Contains("8.39%", text);
                Assert.Contains("$101.94 per month", text);
            }
            using (var rate = new RateOfPaySafeHarborExplanationForm(2024))
            {
                // 1300 × 0.0839 = 109.07 exactly; the comparison covers the whole text, including
                // the run of spaces.
                Assert.Equal("$1300 x 8.39% = $109.07               Employee Only Premium <= $109.07", Ui.Field<Label>(rate, "lblcalc2").Text);
                Assert.Contains("8.39%", Ui.Field<Label>(rate, "lblTheRateOfPay").Text);
                Assert.NotNull(rate.Icon);
            }
            using (var w2 = new W2SafeHarborExplanationForm())
            {
                Assert.Contains("W-2", Ui.Field<Label>(w2, "lblW2Affordability2").Text);
            }
        }

        [Fact]
        public void YearlyFiguresFollowThePublishedTable()
        {
            Assert.Equal(0.0956m, AcaEngine.AcaAffordabilityDeterminationPercentage(2015));
            Assert.Equal(11670m, AcaEngine.AcaIndividualPovertyLine(2015));
            Assert.Equal(0.0996m, AcaEngine.AcaPovertyLineSafeHarborPercentage(2026));
            Assert.Equal(15650m, AcaEngine.AcaIndividualPovertyLine(2026));
            Assert.Equal(101.94m, AcaEngine.AcaProvertyLineSafeHarborMonthlyPremiumMax(2024));
            // The test expects 2010 to reuse the 2015 poverty line and 2031 to reuse the 2026
            // percentage.
            Assert.Equal(AcaEngine.AcaIndividualPovertyLine(2015), AcaEngine.AcaIndividualPovertyLine(2010));
            Assert.Equal(AcaEngine.AcaAffordabilityDeterminationPercentage(2026), AcaEngine.AcaAffordabilityDeterminationPercentage(2031));
        }

        [Fact]
        public void LineDescriptionWritesItsPageToATemporaryFile()
        {
            // Existing temp .html files are listed first so that the page the form writes is the
            // only new name; Single fails if the form writes none or if another .html file appears
            // there meanwhile.
            var before = new HashSet<string>(Directory.GetFiles(Path.GetTempPath(), "*.html"));
            using (var form = new LineDescriptionForm("Syvetix.AffordableCareAct.Resources.Line14Description.html", 1050, 600))
            {
                Assert.Equal(1050, form.Width);
                Assert.Equal(600, form.Height);
                string page = Directory.GetFiles(Path.GetTempPath(), "*.html").Single(f => !before.Contains(f));
                Assert.Contains("1H", File.ReadAllText(page));
            }
            // A resource name that is not in the assembly makes the constructor throw; any
            // exception type passes.
            Assert.ThrowsAny<Exception>(() => new LineDescriptionForm("Syvetix.AffordableCareAct.Resources.Missing.html"));
        }

        [Fact]
        public void AdIsReadFromTheWebFolderOrMissing()
        {
            // The Web app setting names the folder; its "ad images" subfolder must already exist,
            // because File.WriteAllBytes creates no directories.
            string web = System.Configuration.ConfigurationManager.AppSettings["Web"];
            File.WriteAllBytes(web + @"\ad images\banner.png", new byte[] { 1, 2, 3 });
            // The arguments are file name, target URL and rotation seconds; each comes back on the
            // result along with the file's bytes.
            var ad = TORVORIOObjects.AdInfo.GetByInfo("banner.png", "target", 15);
            Assert.Equal(new byte[] { 1, 2, 3 }, ad.imageBytes);
            Assert.Equal("target", ad.url);
            Assert.Equal(15, ad.rotationSeconds);
            // A file name that is not in the folder gives null instead of an object.
            Assert.Null(TORVORIOObjects.AdInfo.GetByInfo("missing.png", "target", 15));
        }
    }
}
