using Syvetix.AffordableCareAct.ACACoverageEmployeeMonthlyBreakdownControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Syvetix.AffordableCareAct
{
    public class ACACoverageEmployeeMonthlyBreakdownControl : UserControl
    {
        private int year;
        /// <summary>
        /// Set on the first AdjustControlVisualsForAggGroup call that finds company reporting data,
        /// so later calls leave those four controls untouched.
        /// </summary>
        private bool setupCompanyIDs = false;
        /// <summary>
        /// Guards the 290 px legend shift in initializeFormForPartTimeFullTime, which would
        /// otherwise move the grey check further left on every part-time update.
        /// </summary>
        private bool legendInitialized = false;

        /// <summary>
        /// The breakdown from the last UpdateControl call; its Year decides whether company
        /// reporting visibility is computed.
        /// </summary>
        AcaEmployeeCoverageMonthlyBreakdowns _monthlyBreakdownByCategory;

        //boolean used to determine whether or not to make an update to "Company Reporting Coverage" fields based on date.
        private bool alreadySetVisibilityOnCompanyReporting = false;
        
        public ACACoverageEmployeeMonthlyBreakdownControl()
        {
            // InitializeComponent must run first, because the following steps add cells to
            // tlpMainTable and set images on the legend picture boxes it creates.
            InitializeComponent();
            InitializeMonthlyStatusImageControls();
            InitializeMonthlyBox1416Controls();
            InitializepictureBoxImages();
            // aggGroup is still null here, so construction always lays out the non-aggregate size
            // and skips the row 7 controls in InitializeMonthlyStatusImageControls.
            AdjustControlVisualsForAggGroup();
        }

        public ACACoverageEmployeeMonthlyBreakdownControl(AcaAggregateGroup aggGroup) : this()
        {
            // Assigned after this() has run, so the constructor's layout used the non-aggregate
            // branch; AdjustControlVisualsForAggGroup has to be called again to get the aggregate
            // width.
            this.aggGroup = aggGroup;
        }

        /// <summary>
        /// Sets the title for the table.
        /// </summary>
        /// <param name="year">The year you want to show breakdown</param>
        public void SetCalculatedYear(int year)
        {
            this.year = year;
            lblTitle.Text = year + " Monthly Breakdown";
        }
       
        /// <summary>
        /// With no collection, UpdateBox1416ControlValues changes no cells and only the sizing
        /// below runs. When an aggregate group is set, coverageCollection must not be null, because
        /// its CompanyReportingCoverageByMonth is read.
        /// </summary>
        public void AdjustControlVisualsForAggGroup(EmployeeCoverageCollection coverageCollection = null)
        {
            //allows for hiding/showing some control options for Company Reporting / Min Value Offer.
            //Also appropritately shifts the legend based on Min Value Offer's update.
            UpdateBox1416ControlValues(5, 6, coverageCollection);
            // The table is as tall as its rows and their single-pixel borders, so every row shows.
            int tableHeight = tlpMainTable.RowStyles.Cast<RowStyle>().Sum(row => (int)row.Height) + tlpMainTable.RowCount + 1;

            // With the designer rows, tableHeight is 74 + 7 × 49 + 25 = 442, plus 9 + 1 border
            // pixels, giving 452.
            if (IsAggGroup)
            {
                if(coverageCollection.CompanyReportingCoverageByMonth != null)
                {
                    // Only the first call with company data fills these controls; later data
                    // arrives through UpdateControlCompanyReportingValues instead.
                    if (!setupCompanyIDs)
                    {
                        setupCompanyIDs = true;
                        List<string> monthsReportingCompany = coverageCollection.CompanyReportingCoverageByMonth;
                        // The list needs at least 12 entries, index 0 for the first month, and
                        // each quarter control takes three consecutive ones: 0 to 2, 3 to 5, 6 to
                        // 8, 9 to 11.
                        monthlyCompanyReportingCoverageControl1.UpdateAllMonthsCompanyReporting(monthsReportingCompany[0], monthsReportingCompany[1], monthsReportingCompany[2]);
                        monthlyCompanyReportingCoverageControl2.UpdateAllMonthsCompanyReporting(monthsReportingCompany[3], monthsReportingCompany[4], monthsReportingCompany[5]);
                        monthlyCompanyReportingCoverageControl3.UpdateAllMonthsCompanyReporting(monthsReportingCompany[6], monthsReportingCompany[7], monthsReportingCompany[8]);
                        monthlyCompanyReportingCoverageControl4.UpdateAllMonthsCompanyReporting(monthsReportingCompany[9], monthsReportingCompany[10], monthsReportingCompany[11]);
                    }
                }

                // The aggregate layout is 40 px wider than the non-aggregate one.
                Width = 858;
                // The title strip is widened with the table so that both end at the same edge.
                tableLayoutPanel1.Width = 855;
                tlpMainTable.Size = new Size(855, tableHeight);
               
            } else
            {
                // The title strip is not resized on this path; AssignAggGroup sets it for the
                // non-aggregate case.
                Width = 818;
                tlpMainTable.Size = new Size(815, tableHeight);
            }
            // This keeps the legend 4 px below the table, and the control ends with the legend.
            panLegend.Location = new Point(tlpMainTable.Location.X, tlpMainTable.Location.Y + tlpMainTable.Height + 4);
            // With a table at Y 28 and 452 px tall at designer sizes, the legend lands at Y 484
            // and, being 76 px tall, makes the control 560 px high.
            Height = panLegend.Bottom;

        }

        /// <summary>
        /// Assigning a group does not resize anything for the aggregate layout. Only a null group
        /// shrinks the title strip to 815 × 226 and the control to 818 × 320.
        /// </summary>
        public void AssignAggGroup(AcaAggregateGroup aggGroup) {
            this.aggGroup = aggGroup;
            if(!IsAggGroup)
            {
                tableLayoutPanel1.Size = new Size(815, 226);
                Size = new Size(818, 320);
            }
        }

        /// <summary>
        /// The designer gives these legend boxes only an InitialImage, so this sets the images they
        /// actually display.
        /// </summary>
        private void InitializepictureBoxImages()
        {
            pbGreenCheck.Image = Properties.Resources.GreenCheck;
            pbFadedGreenCheck.Image = Properties.Resources.FadedGreenCheck;
            pbRedX.Image = Properties.Resources.RedX;
            pbFadedRedX.Image = Properties.Resources.FadedRedX;
            pbGreyCheck.Image = Properties.Resources.GreyCheck;
        }

        /// <summary>
        /// Creates the 4 x 4 grid of custom controls that will display 3 months, in quarters. This is Rows 1-4 in the underlaying TableLayoutPanel
        /// </summary>
        private void InitializeMonthlyStatusImageControls()
        {

            // Column index equals quarter number because column 0 holds the row labels; statusRow
            // 1 to 4 matches the self, dependents, minimum value and affordability rows.
            for (int quarter = 1; quarter <= 4; quarter++)
            {
                for (int statusRow = 1; statusRow <= 4; statusRow++)
                {
                    // These are empty placeholders; UpdateMonthIcons removes and replaces them on
                    // every UpdateControl call.
                    tlpMainTable.Controls.Add(new MonthlyStatusesControl(), quarter, statusRow);
                }

                // Never true when called from the constructor, since aggGroup is assigned only
                // after this() returns.
                if (IsAggGroup)
                {
                    //Instantiate "Company Reporting Coverage" controls
                    tlpMainTable.Controls.Add(new MonthlyCompanyReportingCoverageControl(), quarter, 7);
                }
            }
        }
        /// <summary>
        /// Adjusts the legend based on whether or not we are looking at FullTime
        /// </summary>
        /// <param name="fullTime"></param>
        private void initializeFormForPartTimeFullTime(bool fullTime)
        {
            // The legend icons are not placed in panLegend by the designer, so they appear only
            // once this method adds them.
            if (fullTime)
            {
                // The full-time legend shows all five icons, and each icon is added before its
                // label.
                panLegend.Controls.Add(pbGreenCheck);
                panLegend.Controls.Add(this.lblLegendNoCoverageRequirement);
                panLegend.Controls.Add(pbGreyCheck);
                panLegend.Controls.Add(this.lblLegendCoverageNotOffered);
                panLegend.Controls.Add(this.pbFadedRedX);
                panLegend.Controls.Add(this.lblLegendExpectNotToBeOffered);
                panLegend.Controls.Add(this.pbRedX);
                panLegend.Controls.Add(this.lblLegendExpectToBeOffered);
                panLegend.Controls.Add(this.pbFadedGreenCheck);
                panLegend.Controls.Add(this.lblLegendCoverageOffered);
            }
            else
            {
                // The grey check and its label move 290 px left once. From the designer
                // positions that is X 498 to 208 and X 528 to 238, filling the space the red X
                // entries take in the full-time legend.
                if (!legendInitialized)
                {
                    legendInitialized = true;
                    pbGreyCheck.Location = new Point(pbGreyCheck.Location.X - (500 - 210), pbGreyCheck.Location.Y);

                    lblLegendNoCoverageRequirement.Location = new Point(lblLegendNoCoverageRequirement.Location.X - (500 - 210), lblLegendNoCoverageRequirement.Location.Y);
                }

                //Insert new controls to the panel
                panLegend.Controls.Add(pbGreenCheck);
                // Only three of the five icons are used in the part-time legend: green check, grey
                // check and faded green check.
                panLegend.Controls.Add(pbGreyCheck);
                panLegend.Controls.Add(pbFadedGreenCheck);
                // Part-time years reuse the two green check labels with enrollment wording instead
                // of offer wording.
                lblLegendCoverageOffered.Text = "Enrolled in Coverage";
                lblLegendExpectToBeOffered.Text = "Expect to be Enrolled in Coverage";

                //you may have added these controls already for FullTimeEmployees, but needed to re-enable their visibility
                panLegend.Controls.Add(lblLegendCoverageOffered);
                panLegend.Controls.Add(lblLegendNoCoverageRequirement);
                panLegend.Controls.Add(lblLegendExpectToBeOffered);
            }

        }
        /// <summary>
        /// Creates the two 4 x 1 grids of custom controls that will display the values for self breakdown and dependent breakdown values on the AcaDetailCoverageForm. This is labled as Row 5 in underlaying TabelLayoutPanel
        /// </summary>
        private void InitializeMonthlyBox1416Controls()
        {
            //Row 5 on TableLayoutPanel
            tlpMainTable.Controls.Add(new MonthlyBox14and16ValueControl(), 1, 5);
            tlpMainTable.Controls.Add(new MonthlyBox14and16ValueControl(), 2, 5);
            tlpMainTable.Controls.Add(new MonthlyBox14and16ValueControl(), 3, 5);
            tlpMainTable.Controls.Add(new MonthlyBox14and16ValueControl(), 4, 5);

            //Row 6
            tlpMainTable.Controls.Add(new MonthlyBox14and16ValueControl(), 1, 6);
            tlpMainTable.Controls.Add(new MonthlyBox14and16ValueControl(), 2, 6);
            tlpMainTable.Controls.Add(new MonthlyBox14and16ValueControl(), 3, 6);
            tlpMainTable.Controls.Add(new MonthlyBox14and16ValueControl(), 4, 6);
        }

        /// <summary>
        /// Updates the controls with the breakdown codes for the respective years.
        /// </summary>
        /// <param name="x">The x position of the control to be updated.</param>
        /// <param name="y">The y position of the control to be updated.</param>
        private void UpdateControl(int x, int y, AcaCoverageAvailability month1, AcaCoverageAvailability month2, AcaCoverageAvailability month3)
        {
            //Get the control
            var quarterControl = tlpMainTable.GetControlFromPosition(x, y) as MonthlyStatusesControl;

            //Update the child controls in the control.
            if (quarterControl != null)
            {
                // x is the column and y the row; if that cell holds anything other than a
                // MonthlyStatusesControl, the cast yields null and nothing is updated.
                quarterControl.UpdateAllMonthsImages(month1, month2, month3);
            }
        }

        /// <summary>
        /// x is the row, not the column (UpdateControl passes 7). Values are written only when all
        /// four quarter cells in that row are MonthlyCompanyReportingCoverageControl, and the list
        /// needs 12 entries.
        /// </summary>
        private void UpdateControlCompanyReportingValues(int x, List<string> reportingCompaniesByMonth)
        {
            var monthReportingCompanyControl_1 = tlpMainTable.GetControlFromPosition(1, x) as MonthlyCompanyReportingCoverageControl;
            var monthReportingCompanyControl_2 = tlpMainTable.GetControlFromPosition(2, x) as MonthlyCompanyReportingCoverageControl;
            var monthReportingCompanyControl_3 = tlpMainTable.GetControlFromPosition(3, x) as MonthlyCompanyReportingCoverageControl;
            var monthReportingCompanyControl_4 = tlpMainTable.GetControlFromPosition(4, x) as MonthlyCompanyReportingCoverageControl;

            if(monthReportingCompanyControl_1 != null && monthReportingCompanyControl_2 != null && monthReportingCompanyControl_3 != null && monthReportingCompanyControl_4 != null )
            {
                monthReportingCompanyControl_1.UpdateAllMonthsCompanyReporting(reportingCompaniesByMonth[0], reportingCompaniesByMonth[1], reportingCompaniesByMonth[2]);
                monthReportingCompanyControl_2.UpdateAllMonthsCompanyReporting(reportingCompaniesByMonth[3], reportingCompaniesByMonth[4], reportingCompaniesByMonth[5]);
                monthReportingCompanyControl_3.UpdateAllMonthsCompanyReporting(reportingCompaniesByMonth[6], reportingCompaniesByMonth[7], reportingCompaniesByMonth[8]);
                monthReportingCompanyControl_4.UpdateAllMonthsCompanyReporting(reportingCompaniesByMonth[9], reportingCompaniesByMonth[10], reportingCompaniesByMonth[11]);
            }
        }

        /// <summary>
        /// loc14Row and loc16Row are table rows (5 and 6 from the callers). Without a collection or
        /// a full-year breakdown, no cells change and only Update runs.
        /// </summary>
        private void UpdateBox1416ControlValues(int loc14Row, int loc16Row, EmployeeCoverageCollection coverageCollection)
        {
            if (coverageCollection != null && coverageCollection.FullYearMonthlyBreakdown != null)
            {

                // One result per month is expected; the blanking loop below writes to indices up
                // to 11, so the result needs at least 12 entries.
                var aca1095CResults = DynamicsAcaEngine.GetAca1095Lines14To16ResultsFromBreakdown(coverageCollection);

                //Take into account that may not have generated these lines yet. Only do this when they are building a new 1095
                List<string> line14Codes = aca1095CResults.Select(t => t.CoverageCode).ToList();

                if (line14Codes != null)
                {
                    //Only trunicate if generating the current year.
                    if(DateTime.Now.Year == coverageCollection.FullYearMonthlyBreakdown.Year)
                    {
                        for(int i = DateTime.Now.Month - 1; i < 12; i++)
                        {
                            line14Codes[i] = "";
                        }
                    }


                    foreach (int i in Enumerable.Range(0, 4))
                    {
                        // Removing an old cell and disposing it through using frees its handle
                        // before a replacement is put at the same position.
                        using (Control old = tlpMainTable.GetControlFromPosition(i + 1, loc14Row)) tlpMainTable.Controls.Remove(old);
                    }

                    foreach (int i in Enumerable.Range(0, 4))
                    {
                        // Each quarter control receives the full list and a starting value of 1,
                        // 4, 7 or 10 for quarters one to four.
                        tlpMainTable.Controls.Add(new MonthlyBox14and16ValueControl(line14Codes, (3 * i) + 1), i + 1, loc14Row);
                    }
                }
                
                List<string> line16Codes = aca1095CResults.Select(t => t.SafeHarborCode).ToList();

                if (line16Codes != null)
                {
                    if (DateTime.Now.Year == coverageCollection.FullYearMonthlyBreakdown.Year)
                    {
                        for (int i = DateTime.Now.Month - 1; i < 12; i++)
                        {
                            line16Codes[i] = "";
                        }
                    }


                    foreach (int i in Enumerable.Range(0, 4))
                    {
                        using (Control old = tlpMainTable.GetControlFromPosition(i + 1, loc16Row)) tlpMainTable.Controls.Remove(old);
                    }

                    foreach (int i in Enumerable.Range(0, 4))
                    {
                        tlpMainTable.Controls.Add(new MonthlyBox14and16ValueControl(line16Codes, (3 * i) + 1), i + 1, loc16Row);
                    }
                }
               

            }
            // Update repaints any invalidated area straight away; inside UpdateControl this
            // happens while redraw of the table is still switched off.
            Update();
        }

        /// <summary>
        /// Rows are passed by the caller: 1 self, 2 dependents, 3 minimum value, 4 affordability.
        /// Month lists are indexed 0 to 11.
        /// </summary>
        private void UpdateMonthIcons(int selfRow, int depRow, int mvRow, int affordRow, AcaEmployeeCoverageMonthlyBreakdowns breakdowns)
        {
            //Grab "selfInsured" breakdown
            List<AcaCoverageAvailability> MECSelfCodes = breakdowns.MinimumEssentialCoverageSelfBreakdown.AvailabilityByMonth;
            // The dependent codes are copied into a new list of the first 12 entries, so edits
            // below change only this copy.
            List<AcaCoverageAvailability> MECDepCodes = new List<AcaCoverageAvailability>();
            var MECSpouseCodes = breakdowns.MinimumEssentialCoverageSpouseBreakdown.AvailabilityByMonth;

            for (int i = 0; i < 12; i++)
            {
                MECDepCodes.Add(breakdowns.MinimumEssentialCoverageDependentsBreakdown.AvailabilityByMonth[i]);
            }
            var MVCodes = breakdowns.MinimumValueBreakdown.AvailabilityByMonth;

            var AffordabilityCodes = breakdowns.SafeHarborCoverageAvailabilityBreakdown;

            for(int i = 0; i < 12; i++)
            {
                // For months where a non-full-time employee is enrolled in self-insured MEC,
                // NOT_TO_BE_OFFERED is rewritten. Any other year, or a month up to the present
                // one, becomes COVERAGE_NOT_OFFERED; a later month of the current year becomes
                // EXPECTED_TO_BE_OFFERED. For example, in May of the breakdown's year, indices 0
                // to 4 get COVERAGE_NOT_OFFERED and 5 to 11 get EXPECTED_TO_BE_OFFERED.
                if (breakdowns.NonFullTimeEnrolledInSelfInsuredMec[i]){
                    if(MECSelfCodes[i] == AcaCoverageAvailability.NOT_TO_BE_OFFERED)
                    {
                        MECSelfCodes[i] = ((DateTime.Now.Year != breakdowns.Year) || (DateTime.Now.Month - 1 >= i)) ? AcaCoverageAvailability.COVERAGE_NOT_OFFERED : AcaCoverageAvailability.EXPECTED_TO_BE_OFFERED;
                    }
                    if (MECDepCodes[i] == AcaCoverageAvailability.NOT_TO_BE_OFFERED)
                    {
                        MECDepCodes[i] = ((DateTime.Now.Year != breakdowns.Year) || (DateTime.Now.Month - 1 >= i)) ? AcaCoverageAvailability.COVERAGE_NOT_OFFERED : AcaCoverageAvailability.EXPECTED_TO_BE_OFFERED;
                    }
                    if (MVCodes[i] == AcaCoverageAvailability.NOT_TO_BE_OFFERED)
                    {
                        MVCodes[i] = ((DateTime.Now.Year != breakdowns.Year) || (DateTime.Now.Month - 1 >= i)) ? AcaCoverageAvailability.COVERAGE_NOT_OFFERED : AcaCoverageAvailability.EXPECTED_TO_BE_OFFERED;
                    }
                }
                // Any month not flagged full-time shows no coverage requirement in the
                // affordability row, whatever the safe harbor breakdown held.
                if(breakdowns.EligibilityBreakdown.FullYearFullTimeStatus[i] == false)
                {
                    AffordabilityCodes[i] = AcaCoverageAvailability.NO_COVERAGE_REQUIREMENT;
                }
            }

            // Each old cell control is removed and disposed first so the replacement is the only
            // control at that position.
            foreach (int i in Enumerable.Range(0, 4))
            {
                using (Control old = tlpMainTable.GetControlFromPosition(i + 1, selfRow)) tlpMainTable.Controls.Remove(old);
            }

            foreach (int i in Enumerable.Range(0, 4))
            {
                // As with the code rows, each quarter control gets the whole 12-month list plus
                // its starting value 1, 4, 7 or 10.
                tlpMainTable.Controls.Add(new MonthlyStatusesControl(MECSelfCodes, (3 * i) + 1), i + 1, selfRow);
            }

            foreach (int i in Enumerable.Range(0, 4))
            {
                using (Control old = tlpMainTable.GetControlFromPosition(i + 1, depRow)) tlpMainTable.Controls.Remove(old);
            }

            foreach (int i in Enumerable.Range(0, 4))
            {
                tlpMainTable.Controls.Add(new MonthlyStatusesControl(MECDepCodes, (3 * i) + 1), i + 1, depRow);
            }

            foreach (int i in Enumerable.Range(0, 4))
            {
                using (Control old = tlpMainTable.GetControlFromPosition(i + 1, mvRow)) tlpMainTable.Controls.Remove(old);
            }

            foreach (int i in Enumerable.Range(0, 4))
            {
                tlpMainTable.Controls.Add(new MonthlyStatusesControl(MVCodes, (3 * i) + 1), i + 1, mvRow);
            }

            foreach (int i in Enumerable.Range(0, 4))
            {
                using (Control old = tlpMainTable.GetControlFromPosition(i + 1, affordRow)) tlpMainTable.Controls.Remove(old);
            }

            foreach (int i in Enumerable.Range(0, 4))
            {
                tlpMainTable.Controls.Add(new MonthlyStatusesControl(AffordabilityCodes, (3 * i) + 1), i + 1, affordRow);
            }
            Update();
        }

        /// <summary>
        /// Updates the controls respectively.
        /// </summary>
        /// <param name="breakdowns"></param>
        public void UpdateControl(EmployeeCoverageCollection coverageCollection, List<string> companyReportingByMonth = null)
        {
            // Stored before any cell work so the company reporting branch below can read the
            // breakdown year.
            _monthlyBreakdownByCategory = coverageCollection.FullYearMonthlyBreakdown;

            // HandleRef keeps tlpMainTable reachable during the native call; reading Handle
            // creates the window handle if it does not exist yet.
            HandleRef refTLPMainTable = new HandleRef(tlpMainTable, tlpMainTable.Handle);
            // Painting of the table is off while its cells are torn down and rebuilt, so
            // intermediate states are never drawn.
            EnableRepaint(refTLPMainTable, false);

            try
            {
                // Icons first, then codes, then legend; each step reads the same collection and
                // changes separate rows or the legend panel.
                UpdateMonthIcons(1, 2, 3, 4, coverageCollection.FullYearMonthlyBreakdown);
                UpdateBox1416ControlValues(5, 6, coverageCollection);
                initializeFormForPartTimeFullTime(coverageCollection.FullYearMonthlyBreakdown.EligibilityBreakdown.WasFullTimeThisYear);

                if(companyReportingByMonth != null)
                {
                    // Visibility is decided once per instance, on the first call that brings
                    // company data.
                    if (!alreadySetVisibilityOnCompanyReporting)
                    {
                        // Only the current year hides months; for any other year the controls keep
                        // whatever visibility they already had.
                        if (_monthlyBreakdownByCategory.Year == DateTime.Now.Year)
                        {
                            bool[] monthVisibilities = Enumerable.Repeat(false, 12).ToArray();

                            // Months strictly before the present month become visible. For
                            // example, on a mid-May day the loop visits the first of each month
                            // from January to May, and May fails start.Month < end.Month, so
                            // January to April show and May to December stay hidden. In January
                            // nothing shows.
                            for (DateTime start = new DateTime(DateTime.Now.Year, 1, 1), end = DateTime.Now; start < end; start = start.AddMonths(1))
                            {
                                if (start.Month < end.Month)
                                {
                                    monthVisibilities[start.Month - 1] = true;
                                }
                            }

                            UpdateControlCompanyReportingVisibilities(7, monthVisibilities);
                        }
                        // Set even when the year is not the current one, so a later current-year
                        // call on the same instance skips the visibility pass.
                        alreadySetVisibilityOnCompanyReporting = true;
                    }
                    // Values are rewritten on every call that has company data, unlike the
                    // one-time visibility pass.
                    UpdateControlCompanyReportingValues(7, companyReportingByMonth);
                }
            }
            finally
            {
                // Runs even when an update throws, so the table is never left with painting
                // switched off.
                EnableRepaint(refTLPMainTable, true);
                // Refresh invalidates and repaints the whole control, which draws the table now
                // that painting is back on.
                Refresh();
            }
        }

        /// <summary>
        /// Same row and all-four-cells rules as UpdateControlCompanyReportingValues;
        /// monthVisibilities needs 12 entries.
        /// </summary>
        private void UpdateControlCompanyReportingVisibilities(int x, bool[] monthVisibilities)
        {
            var monthReportingCompanyControl_1 = tlpMainTable.GetControlFromPosition(1, x) as MonthlyCompanyReportingCoverageControl;
            var monthReportingCompanyControl_2 = tlpMainTable.GetControlFromPosition(2, x) as MonthlyCompanyReportingCoverageControl;
            var monthReportingCompanyControl_3 = tlpMainTable.GetControlFromPosition(3, x) as MonthlyCompanyReportingCoverageControl;
            var monthReportingCompanyControl_4 = tlpMainTable.GetControlFromPosition(4, x) as MonthlyCompanyReportingCoverageControl;

            if (monthReportingCompanyControl_1 != null && monthReportingCompanyControl_2 != null && monthReportingCompanyControl_3 != null && monthReportingCompanyControl_4 != null)
            {
                monthReportingCompanyControl_1.UpdateAllMonthsCompanyVisibility(monthVisibilities[0], monthVisibilities[1], monthVisibilities[2]);
                monthReportingCompanyControl_2.UpdateAllMonthsCompanyVisibility(monthVisibilities[3], monthVisibilities[4], monthVisibilities[5]);
                monthReportingCompanyControl_3.UpdateAllMonthsCompanyVisibility(monthVisibilities[6], monthVisibilities[7], monthVisibilities[8]);
                monthReportingCompanyControl_4.UpdateAllMonthsCompanyVisibility(monthVisibilities[9], monthVisibilities[10], monthVisibilities[11]);
            }
        }

        /// <summary>
        /// Setting this property does not re-layout anything; IsAggGroup below only tests it for
        /// null.
        /// </summary>
        public AcaAggregateGroup aggGroup { get; set; } = null;
        public bool IsAggGroup {
            get { return aggGroup != null; }
        }


        /// <summary>
        /// Win32 SendMessage from user32, used here only to toggle redraw on the table.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// WM_SETREDRAW message identifier from the Win32 API.
        /// </summary>
        private const int WM_SETREDRAW = 11;

        private static void EnableRepaint(HandleRef handle, bool enable)
        {
            // wParam 1 turns redrawing on and 0 turns it off; lParam is unused by this message.
            SendMessage(handle, WM_SETREDRAW, new IntPtr(enable ? 1 : 0), IntPtr.Zero);
        }

        private void lblLine16_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (ACADetailCoverageControls.LineDescriptionForm frm = new ACADetailCoverageControls.LineDescriptionForm("Syvetix.AffordableCareAct.Resources.Line16Description.html", 750, 750))
            {
                frm.ShowDialog(this);
            }
        }

        private void lblLine14_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (ACADetailCoverageControls.LineDescriptionForm frm = new ACADetailCoverageControls.LineDescriptionForm("Syvetix.AffordableCareAct.Resources.Line14Description.html", 1050, 600))
            {
                frm.ShowDialog(this);
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // components is never assigned outside its initializer, so this branch only matters if
            // a designer container is added later.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. tlpMainTable gets 5 equal 20 % columns and 9 fixed-height rows, with
        /// the month images in row 0 and the labels in column 0. Sizes here are overridden at run
        /// time by AdjustControlVisualsForAggGroup and AssignAggGroup.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ACACoverageEmployeeMonthlyBreakdownControl));
            this.tlpMainTable = new System.Windows.Forms.TableLayoutPanel();
            this.lblMECSelf = new System.Windows.Forms.Label();
            this.lblMECD = new System.Windows.Forms.Label();
            this.lblMinValueOffering = new System.Windows.Forms.Label();
            this.lblAffordableMinValueOffering = new System.Windows.Forms.Label();
            this.lblLine16 = new System.Windows.Forms.LinkLabel();
            this.lblLine14 = new System.Windows.Forms.LinkLabel();
            this.tlpMonthHolderQ3 = new System.Windows.Forms.TableLayoutPanel();
            this.pbAugust = new System.Windows.Forms.PictureBox();
            this.pbSeptember = new System.Windows.Forms.PictureBox();
            this.pbJuly = new System.Windows.Forms.PictureBox();
            this.tlpMonthHolderQ2 = new System.Windows.Forms.TableLayoutPanel();
            this.pbMay = new System.Windows.Forms.PictureBox();
            this.pbApril = new System.Windows.Forms.PictureBox();
            this.pbJune = new System.Windows.Forms.PictureBox();
            this.tlpMonthHolderQ1 = new System.Windows.Forms.TableLayoutPanel();
            this.pbMarch = new System.Windows.Forms.PictureBox();
            this.pbFebruary = new System.Windows.Forms.PictureBox();
            this.pbJanuary = new System.Windows.Forms.PictureBox();
            this.tlpMonthHolderQ4 = new System.Windows.Forms.TableLayoutPanel();
            this.pbDecember = new System.Windows.Forms.PictureBox();
            this.pbNovember = new System.Windows.Forms.PictureBox();
            this.pbOctober = new System.Windows.Forms.PictureBox();
            this.lblCompanyReportingCoverageTitle = new System.Windows.Forms.Label();
            this.monthlyCompanyReportingCoverageControl1 = new Syvetix.AffordableCareAct.ACACoverageEmployeeMonthlyBreakdownControls.MonthlyCompanyReportingCoverageControl();
            this.monthlyCompanyReportingCoverageControl2 = new Syvetix.AffordableCareAct.ACACoverageEmployeeMonthlyBreakdownControls.MonthlyCompanyReportingCoverageControl();
            this.monthlyCompanyReportingCoverageControl3 = new Syvetix.AffordableCareAct.ACACoverageEmployeeMonthlyBreakdownControls.MonthlyCompanyReportingCoverageControl();
            this.monthlyCompanyReportingCoverageControl4 = new Syvetix.AffordableCareAct.ACACoverageEmployeeMonthlyBreakdownControls.MonthlyCompanyReportingCoverageControl();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLegendCoverageOffered = new System.Windows.Forms.Label();
            this.lblLegendExpectToBeOffered = new System.Windows.Forms.Label();
            this.lblLegendExpectNotToBeOffered = new System.Windows.Forms.Label();
            this.lblLegendCoverageNotOffered = new System.Windows.Forms.Label();
            this.lblLegendNoCoverageRequirement = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pbFadedGreenCheck = new System.Windows.Forms.PictureBox();
            this.pbRedX = new System.Windows.Forms.PictureBox();
            this.pbFadedRedX = new System.Windows.Forms.PictureBox();
            this.pbGreyCheck = new System.Windows.Forms.PictureBox();
            this.pbGreenCheck = new System.Windows.Forms.PictureBox();
            this.panLegend = new System.Windows.Forms.Panel();
            this.tlpMainTable.SuspendLayout();
            this.tlpMonthHolderQ3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAugust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeptember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbJuly)).BeginInit();
            this.tlpMonthHolderQ2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApril)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbJune)).BeginInit();
            this.tlpMonthHolderQ1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMarch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFebruary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbJanuary)).BeginInit();
            this.tlpMonthHolderQ4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDecember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNovember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOctober)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFadedGreenCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRedX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFadedRedX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGreyCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGreenCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMainTable
            // 
            this.tlpMainTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpMainTable.ColumnCount = 5;
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpMainTable.Controls.Add(this.lblMECSelf, 0, 1);
            this.tlpMainTable.Controls.Add(this.lblMECD, 0, 2);
            this.tlpMainTable.Controls.Add(this.lblMinValueOffering, 0, 3);
            this.tlpMainTable.Controls.Add(this.lblAffordableMinValueOffering, 0, 4);
            this.tlpMainTable.Controls.Add(this.lblLine16, 0, 6);
            this.tlpMainTable.Controls.Add(this.lblLine14, 0, 5);
            this.tlpMainTable.Controls.Add(this.tlpMonthHolderQ3, 3, 0);
            this.tlpMainTable.Controls.Add(this.tlpMonthHolderQ2, 2, 0);
            this.tlpMainTable.Controls.Add(this.tlpMonthHolderQ1, 1, 0);
            this.tlpMainTable.Controls.Add(this.tlpMonthHolderQ4, 4, 0);
            this.tlpMainTable.Controls.Add(this.lblCompanyReportingCoverageTitle, 0, 7);
            this.tlpMainTable.Controls.Add(this.monthlyCompanyReportingCoverageControl1, 1, 7);
            this.tlpMainTable.Controls.Add(this.monthlyCompanyReportingCoverageControl2, 2, 7);
            this.tlpMainTable.Controls.Add(this.monthlyCompanyReportingCoverageControl3, 3, 7);
            this.tlpMainTable.Controls.Add(this.monthlyCompanyReportingCoverageControl4, 4, 7);
            this.tlpMainTable.Location = new System.Drawing.Point(1, 28);
            this.tlpMainTable.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tlpMainTable.Name = "tlpMainTable";
            this.tlpMainTable.RowCount = 9;
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMainTable.Size = new System.Drawing.Size(1087, 431);
            this.tlpMainTable.TabIndex = 6;
            // 
            // lblMECSelf
            // 
            this.lblMECSelf.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMECSelf.Location = new System.Drawing.Point(28, 84);
            this.lblMECSelf.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMECSelf.Name = "lblMECSelf";
            this.lblMECSelf.Size = new System.Drawing.Size(185, 32);
            this.lblMECSelf.TabIndex = 7;
            this.lblMECSelf.Text = "Minimum Essential Coverage Self";
            this.lblMECSelf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMECD
            // 
            this.lblMECD.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMECD.Location = new System.Drawing.Point(32, 134);
            this.lblMECD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMECD.Name = "lblMECD";
            this.lblMECD.Size = new System.Drawing.Size(181, 32);
            this.lblMECD.TabIndex = 8;
            this.lblMECD.Text = "Minimum Essential Coverage Dependents";
            this.lblMECD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMinValueOffering
            // 
            this.lblMinValueOffering.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMinValueOffering.Location = new System.Drawing.Point(56, 192);
            this.lblMinValueOffering.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMinValueOffering.Name = "lblMinValueOffering";
            this.lblMinValueOffering.Size = new System.Drawing.Size(157, 16);
            this.lblMinValueOffering.TabIndex = 9;
            this.lblMinValueOffering.Text = "Minimum Value Offering";
            this.lblMinValueOffering.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAffordableMinValueOffering
            // 
            this.lblAffordableMinValueOffering.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAffordableMinValueOffering.Location = new System.Drawing.Point(41, 234);
            this.lblAffordableMinValueOffering.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAffordableMinValueOffering.Name = "lblAffordableMinValueOffering";
            this.lblAffordableMinValueOffering.Size = new System.Drawing.Size(172, 32);
            this.lblAffordableMinValueOffering.TabIndex = 10;
            this.lblAffordableMinValueOffering.Text = "Affordable Minimum Value Offering";
            this.lblAffordableMinValueOffering.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLine16
            // 
            this.lblLine16.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLine16.Location = new System.Drawing.Point(41, 334);
            this.lblLine16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLine16.Name = "lblLine16";
            this.lblLine16.Size = new System.Drawing.Size(172, 32);
            this.lblLine16.TabIndex = 10;
            this.lblLine16.TabStop = true;
            this.lblLine16.Text = "1095-C Line 16 Code";
            this.lblLine16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLine16.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLine16_LinkClicked);
            // 
            // lblLine14
            // 
            this.lblLine14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLine14.Location = new System.Drawing.Point(41, 284);
            this.lblLine14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLine14.Name = "lblLine14";
            this.lblLine14.Size = new System.Drawing.Size(172, 32);
            this.lblLine14.TabIndex = 10;
            this.lblLine14.TabStop = true;
            this.lblLine14.Text = "1095-C Line 14 Code";
            this.lblLine14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLine14.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLine14_LinkClicked);
            // 
            // tlpMonthHolderQ3
            // 
            this.tlpMonthHolderQ3.ColumnCount = 3;
            this.tlpMonthHolderQ3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMonthHolderQ3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMonthHolderQ3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMonthHolderQ3.Controls.Add(this.pbAugust, 1, 0);
            this.tlpMonthHolderQ3.Controls.Add(this.pbSeptember, 2, 0);
            this.tlpMonthHolderQ3.Controls.Add(this.pbJuly, 0, 0);
            this.tlpMonthHolderQ3.Location = new System.Drawing.Point(652, 1);
            this.tlpMonthHolderQ3.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMonthHolderQ3.Name = "tlpMonthHolderQ3";
            this.tlpMonthHolderQ3.RowCount = 1;
            this.tlpMonthHolderQ3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMonthHolderQ3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpMonthHolderQ3.Size = new System.Drawing.Size(215, 74);
            this.tlpMonthHolderQ3.TabIndex = 10;
            // 
            // pbAugust
            // 
            this.pbAugust.Image = global::Syvetix.AffordableCareAct.Properties.Resources.August;
            this.pbAugust.Location = new System.Drawing.Point(75, 4);
            this.pbAugust.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbAugust.Name = "pbAugust";
            this.pbAugust.Size = new System.Drawing.Size(63, 66);
            this.pbAugust.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbAugust.TabIndex = 21;
            this.pbAugust.TabStop = false;
            // 
            // pbSeptember
            // 
            this.pbSeptember.Image = global::Syvetix.AffordableCareAct.Properties.Resources.September;
            this.pbSeptember.Location = new System.Drawing.Point(146, 4);
            this.pbSeptember.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbSeptember.Name = "pbSeptember";
            this.pbSeptember.Size = new System.Drawing.Size(63, 66);
            this.pbSeptember.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbSeptember.TabIndex = 20;
            this.pbSeptember.TabStop = false;
            // 
            // pbJuly
            // 
            this.pbJuly.Image = global::Syvetix.AffordableCareAct.Properties.Resources.July;
            this.pbJuly.Location = new System.Drawing.Point(4, 4);
            this.pbJuly.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbJuly.Name = "pbJuly";
            this.pbJuly.Size = new System.Drawing.Size(63, 66);
            this.pbJuly.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbJuly.TabIndex = 19;
            this.pbJuly.TabStop = false;
            // 
            // tlpMonthHolderQ2
            // 
            this.tlpMonthHolderQ2.ColumnCount = 3;
            this.tlpMonthHolderQ2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMonthHolderQ2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMonthHolderQ2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMonthHolderQ2.Controls.Add(this.pbMay, 1, 0);
            this.tlpMonthHolderQ2.Controls.Add(this.pbApril, 0, 0);
            this.tlpMonthHolderQ2.Controls.Add(this.pbJune, 2, 0);
            this.tlpMonthHolderQ2.Location = new System.Drawing.Point(435, 1);
            this.tlpMonthHolderQ2.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMonthHolderQ2.Name = "tlpMonthHolderQ2";
            this.tlpMonthHolderQ2.RowCount = 1;
            this.tlpMonthHolderQ2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMonthHolderQ2.Size = new System.Drawing.Size(215, 74);
            this.tlpMonthHolderQ2.TabIndex = 10;
            // 
            // pbMay
            // 
            this.pbMay.Image = global::Syvetix.AffordableCareAct.Properties.Resources.May;
            this.pbMay.Location = new System.Drawing.Point(75, 4);
            this.pbMay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbMay.Name = "pbMay";
            this.pbMay.Size = new System.Drawing.Size(63, 66);
            this.pbMay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbMay.TabIndex = 21;
            this.pbMay.TabStop = false;
            // 
            // pbApril
            // 
            this.pbApril.Image = global::Syvetix.AffordableCareAct.Properties.Resources.April;
            this.pbApril.Location = new System.Drawing.Point(4, 4);
            this.pbApril.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbApril.Name = "pbApril";
            this.pbApril.Size = new System.Drawing.Size(63, 66);
            this.pbApril.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbApril.TabIndex = 20;
            this.pbApril.TabStop = false;
            // 
            // pbJune
            // 
            this.pbJune.Image = global::Syvetix.AffordableCareAct.Properties.Resources.June;
            this.pbJune.Location = new System.Drawing.Point(146, 4);
            this.pbJune.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbJune.Name = "pbJune";
            this.pbJune.Size = new System.Drawing.Size(63, 66);
            this.pbJune.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbJune.TabIndex = 19;
            this.pbJune.TabStop = false;
            // 
            // tlpMonthHolderQ1
            // 
            this.tlpMonthHolderQ1.ColumnCount = 3;
            this.tlpMonthHolderQ1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMonthHolderQ1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMonthHolderQ1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMonthHolderQ1.Controls.Add(this.pbMarch, 2, 0);
            this.tlpMonthHolderQ1.Controls.Add(this.pbFebruary, 1, 0);
            this.tlpMonthHolderQ1.Controls.Add(this.pbJanuary, 0, 0);
            this.tlpMonthHolderQ1.Location = new System.Drawing.Point(218, 1);
            this.tlpMonthHolderQ1.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMonthHolderQ1.Name = "tlpMonthHolderQ1";
            this.tlpMonthHolderQ1.RowCount = 1;
            this.tlpMonthHolderQ1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMonthHolderQ1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlpMonthHolderQ1.Size = new System.Drawing.Size(215, 74);
            this.tlpMonthHolderQ1.TabIndex = 9;
            // 
            // pbMarch
            // 
            this.pbMarch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbMarch.Image = global::Syvetix.AffordableCareAct.Properties.Resources.March;
            this.pbMarch.Location = new System.Drawing.Point(147, 4);
            this.pbMarch.Margin = new System.Windows.Forms.Padding(0);
            this.pbMarch.Name = "pbMarch";
            this.pbMarch.Size = new System.Drawing.Size(63, 66);
            this.pbMarch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbMarch.TabIndex = 20;
            this.pbMarch.TabStop = false;
            // 
            // pbFebruary
            // 
            this.pbFebruary.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbFebruary.Image = global::Syvetix.AffordableCareAct.Properties.Resources.February;
            this.pbFebruary.Location = new System.Drawing.Point(75, 4);
            this.pbFebruary.Margin = new System.Windows.Forms.Padding(0);
            this.pbFebruary.Name = "pbFebruary";
            this.pbFebruary.Size = new System.Drawing.Size(63, 66);
            this.pbFebruary.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbFebruary.TabIndex = 19;
            this.pbFebruary.TabStop = false;
            // 
            // pbJanuary
            // 
            this.pbJanuary.Image = ((System.Drawing.Image)(resources.GetObject("pbJanuary.Image")));
            this.pbJanuary.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbJanuary.InitialImage")));
            this.pbJanuary.Location = new System.Drawing.Point(4, 4);
            this.pbJanuary.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbJanuary.Name = "pbJanuary";
            this.pbJanuary.Size = new System.Drawing.Size(63, 66);
            this.pbJanuary.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbJanuary.TabIndex = 18;
            this.pbJanuary.TabStop = false;
            // 
            // tlpMonthHolderQ4
            // 
            this.tlpMonthHolderQ4.ColumnCount = 3;
            this.tlpMonthHolderQ4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMonthHolderQ4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMonthHolderQ4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMonthHolderQ4.Controls.Add(this.pbDecember, 2, 0);
            this.tlpMonthHolderQ4.Controls.Add(this.pbNovember, 1, 0);
            this.tlpMonthHolderQ4.Controls.Add(this.pbOctober, 0, 0);
            this.tlpMonthHolderQ4.Location = new System.Drawing.Point(869, 1);
            this.tlpMonthHolderQ4.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMonthHolderQ4.Name = "tlpMonthHolderQ4";
            this.tlpMonthHolderQ4.RowCount = 1;
            this.tlpMonthHolderQ4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMonthHolderQ4.Size = new System.Drawing.Size(217, 74);
            this.tlpMonthHolderQ4.TabIndex = 11;
            // 
            // pbDecember
            // 
            this.pbDecember.Image = global::Syvetix.AffordableCareAct.Properties.Resources.December;
            this.pbDecember.Location = new System.Drawing.Point(148, 4);
            this.pbDecember.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbDecember.Name = "pbDecember";
            this.pbDecember.Size = new System.Drawing.Size(63, 66);
            this.pbDecember.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbDecember.TabIndex = 24;
            this.pbDecember.TabStop = false;
            // 
            // pbNovember
            // 
            this.pbNovember.Image = global::Syvetix.AffordableCareAct.Properties.Resources.November;
            this.pbNovember.Location = new System.Drawing.Point(76, 4);
            this.pbNovember.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbNovember.Name = "pbNovember";
            this.pbNovember.Size = new System.Drawing.Size(64, 66);
            this.pbNovember.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbNovember.TabIndex = 23;
            this.pbNovember.TabStop = false;
            // 
            // pbOctober
            // 
            this.pbOctober.Image = global::Syvetix.AffordableCareAct.Properties.Resources.October;
            this.pbOctober.Location = new System.Drawing.Point(4, 4);
            this.pbOctober.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbOctober.Name = "pbOctober";
            this.pbOctober.Size = new System.Drawing.Size(64, 66);
            this.pbOctober.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbOctober.TabIndex = 22;
            this.pbOctober.TabStop = false;
            // 
            // lblCompanyReportingCoverageTitle
            // 
            this.lblCompanyReportingCoverageTitle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCompanyReportingCoverageTitle.Location = new System.Drawing.Point(41, 384);
            this.lblCompanyReportingCoverageTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCompanyReportingCoverageTitle.Name = "lblCompanyReportingCoverageTitle";
            this.lblCompanyReportingCoverageTitle.Size = new System.Drawing.Size(172, 32);
            this.lblCompanyReportingCoverageTitle.TabIndex = 12;
            this.lblCompanyReportingCoverageTitle.Text = "Company Reporting Coverage";
            this.lblCompanyReportingCoverageTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // monthlyCompanyReportingCoverageControl1
            // 
            this.monthlyCompanyReportingCoverageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthlyCompanyReportingCoverageControl1.Location = new System.Drawing.Point(223, 381);
            this.monthlyCompanyReportingCoverageControl1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.monthlyCompanyReportingCoverageControl1.Name = "monthlyCompanyReportingCoverageControl1";
            this.monthlyCompanyReportingCoverageControl1.Size = new System.Drawing.Size(206, 39);
            this.monthlyCompanyReportingCoverageControl1.TabIndex = 13;
            // 
            // monthlyCompanyReportingCoverageControl2
            // 
            this.monthlyCompanyReportingCoverageControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthlyCompanyReportingCoverageControl2.Location = new System.Drawing.Point(440, 381);
            this.monthlyCompanyReportingCoverageControl2.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.monthlyCompanyReportingCoverageControl2.Name = "monthlyCompanyReportingCoverageControl2";
            this.monthlyCompanyReportingCoverageControl2.Size = new System.Drawing.Size(206, 39);
            this.monthlyCompanyReportingCoverageControl2.TabIndex = 14;
            // 
            // monthlyCompanyReportingCoverageControl3
            // 
            this.monthlyCompanyReportingCoverageControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthlyCompanyReportingCoverageControl3.Location = new System.Drawing.Point(657, 381);
            this.monthlyCompanyReportingCoverageControl3.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.monthlyCompanyReportingCoverageControl3.Name = "monthlyCompanyReportingCoverageControl3";
            this.monthlyCompanyReportingCoverageControl3.Size = new System.Drawing.Size(206, 39);
            this.monthlyCompanyReportingCoverageControl3.TabIndex = 15;
            // 
            // monthlyCompanyReportingCoverageControl4
            // 
            this.monthlyCompanyReportingCoverageControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthlyCompanyReportingCoverageControl4.Location = new System.Drawing.Point(874, 381);
            this.monthlyCompanyReportingCoverageControl4.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.monthlyCompanyReportingCoverageControl4.Name = "monthlyCompanyReportingCoverageControl4";
            this.monthlyCompanyReportingCoverageControl4.Size = new System.Drawing.Size(207, 39);
            this.monthlyCompanyReportingCoverageControl4.TabIndex = 16;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(5, 1);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(172, 24);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "Monthly Breakdown";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLegendCoverageOffered
            // 
            this.lblLegendCoverageOffered.AutoSize = true;
            this.lblLegendCoverageOffered.Location = new System.Drawing.Point(33, 8);
            this.lblLegendCoverageOffered.Name = "lblLegendCoverageOffered";
            this.lblLegendCoverageOffered.Size = new System.Drawing.Size(91, 13);
            this.lblLegendCoverageOffered.TabIndex = 13;
            this.lblLegendCoverageOffered.Text = "Coverage Offered";
            // 
            // lblLegendExpectToBeOffered
            // 
            this.lblLegendExpectToBeOffered.AutoSize = true;
            this.lblLegendExpectToBeOffered.Location = new System.Drawing.Point(33, 38);
            this.lblLegendExpectToBeOffered.Name = "lblLegendExpectToBeOffered";
            this.lblLegendExpectToBeOffered.Size = new System.Drawing.Size(154, 13);
            this.lblLegendExpectToBeOffered.TabIndex = 14;
            this.lblLegendExpectToBeOffered.Text = "Expect Coverage to be Offered";
            // 
            // lblLegendExpectNotToBeOffered
            // 
            this.lblLegendExpectNotToBeOffered.AutoSize = true;
            this.lblLegendExpectNotToBeOffered.Location = new System.Drawing.Point(256, 38);
            this.lblLegendExpectNotToBeOffered.Name = "lblLegendExpectNotToBeOffered";
            this.lblLegendExpectNotToBeOffered.Size = new System.Drawing.Size(174, 13);
            this.lblLegendExpectNotToBeOffered.TabIndex = 15;
            this.lblLegendExpectNotToBeOffered.Text = "Expect Coverage Not to be Offered";
            // 
            // lblLegendCoverageNotOffered
            // 
            this.lblLegendCoverageNotOffered.AutoSize = true;
            this.lblLegendCoverageNotOffered.Location = new System.Drawing.Point(256, 8);
            this.lblLegendCoverageNotOffered.Name = "lblLegendCoverageNotOffered";
            this.lblLegendCoverageNotOffered.Size = new System.Drawing.Size(111, 13);
            this.lblLegendCoverageNotOffered.TabIndex = 16;
            this.lblLegendCoverageNotOffered.Text = "Coverage Not Offered";
            // 
            // lblLegendNoCoverageRequirement
            // 
            this.lblLegendNoCoverageRequirement.AutoSize = true;
            this.lblLegendNoCoverageRequirement.Location = new System.Drawing.Point(528, 8);
            this.lblLegendNoCoverageRequirement.Name = "lblLegendNoCoverageRequirement";
            this.lblLegendNoCoverageRequirement.Size = new System.Drawing.Size(133, 13);
            this.lblLegendNoCoverageRequirement.TabIndex = 17;
            this.lblLegendNoCoverageRequirement.Text = "No Coverage Requirement";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1087, 28);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // pbFadedGreenCheck
            // 
            this.pbFadedGreenCheck.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbFadedGreenCheck.InitialImage")));
            this.pbFadedGreenCheck.Location = new System.Drawing.Point(3, 33);
            this.pbFadedGreenCheck.Name = "pbFadedGreenCheck";
            this.pbFadedGreenCheck.Size = new System.Drawing.Size(24, 24);
            this.pbFadedGreenCheck.TabIndex = 12;
            this.pbFadedGreenCheck.TabStop = false;
            // 
            // pbRedX
            // 
            this.pbRedX.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbRedX.InitialImage")));
            this.pbRedX.Location = new System.Drawing.Point(226, 3);
            this.pbRedX.Name = "pbRedX";
            this.pbRedX.Size = new System.Drawing.Size(24, 24);
            this.pbRedX.TabIndex = 11;
            this.pbRedX.TabStop = false;
            // 
            // pbFadedRedX
            // 
            this.pbFadedRedX.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbFadedRedX.InitialImage")));
            this.pbFadedRedX.Location = new System.Drawing.Point(226, 33);
            this.pbFadedRedX.Name = "pbFadedRedX";
            this.pbFadedRedX.Size = new System.Drawing.Size(24, 24);
            this.pbFadedRedX.TabIndex = 10;
            this.pbFadedRedX.TabStop = false;
            // 
            // pbGreyCheck
            // 
            this.pbGreyCheck.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbGreyCheck.InitialImage")));
            this.pbGreyCheck.Location = new System.Drawing.Point(498, 3);
            this.pbGreyCheck.Name = "pbGreyCheck";
            this.pbGreyCheck.Size = new System.Drawing.Size(24, 24);
            this.pbGreyCheck.TabIndex = 9;
            this.pbGreyCheck.TabStop = false;
            // 
            // pbGreenCheck
            // 
            this.pbGreenCheck.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbGreenCheck.InitialImage")));
            this.pbGreenCheck.Location = new System.Drawing.Point(3, 3);
            this.pbGreenCheck.Name = "pbGreenCheck";
            this.pbGreenCheck.Size = new System.Drawing.Size(24, 24);
            this.pbGreenCheck.TabIndex = 8;
            this.pbGreenCheck.TabStop = false;
            // 
            // panLegend
            // 
            this.panLegend.Location = new System.Drawing.Point(4, 492);
            this.panLegend.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panLegend.Name = "panLegend";
            this.panLegend.Size = new System.Drawing.Size(1084, 76);
            this.panLegend.TabIndex = 18;
            // 
            // ACACoverageEmployeeMonthlyBreakdownControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMainTable);
            this.Controls.Add(this.panLegend);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ACACoverageEmployeeMonthlyBreakdownControl";
            this.Size = new System.Drawing.Size(1091, 585);
            this.tlpMainTable.ResumeLayout(false);
            this.tlpMonthHolderQ3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbAugust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeptember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbJuly)).EndInit();
            this.tlpMonthHolderQ2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApril)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbJune)).EndInit();
            this.tlpMonthHolderQ1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMarch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFebruary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbJanuary)).EndInit();
            this.tlpMonthHolderQ4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDecember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNovember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOctober)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFadedGreenCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRedX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFadedRedX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGreyCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGreenCheck)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The main grid. Update methods find cells by column and row, so moving a row here means
        /// changing the row numbers passed in UpdateControl.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpMainTable;
        private System.Windows.Forms.TableLayoutPanel tlpMonthHolderQ3;
        private System.Windows.Forms.TableLayoutPanel tlpMonthHolderQ2;
        private System.Windows.Forms.TableLayoutPanel tlpMonthHolderQ1;
        private System.Windows.Forms.TableLayoutPanel tlpMonthHolderQ4;
        private System.Windows.Forms.Label lblMECSelf;
        private System.Windows.Forms.Label lblMECD;
        private System.Windows.Forms.Label lblMinValueOffering;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// These legend icons have no parent until initializeFormForPartTimeFullTime adds them to
        /// panLegend.
        /// </summary>
        private System.Windows.Forms.PictureBox pbGreenCheck;
        private System.Windows.Forms.PictureBox pbGreyCheck;
        private System.Windows.Forms.PictureBox pbFadedRedX;
        private System.Windows.Forms.PictureBox pbRedX;
        private System.Windows.Forms.PictureBox pbFadedGreenCheck;
        private System.Windows.Forms.Label lblLegendCoverageOffered;
        private System.Windows.Forms.Label lblLegendExpectToBeOffered;
        private System.Windows.Forms.Label lblLegendExpectNotToBeOffered;
        private System.Windows.Forms.Label lblLegendCoverageNotOffered;
        private System.Windows.Forms.Label lblLegendNoCoverageRequirement;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pbSeptember;
        private System.Windows.Forms.PictureBox pbJune;
        private System.Windows.Forms.PictureBox pbAugust;
        private System.Windows.Forms.PictureBox pbJuly;
        private System.Windows.Forms.PictureBox pbMay;
        private System.Windows.Forms.PictureBox pbApril;
        private System.Windows.Forms.PictureBox pbMarch;
        private System.Windows.Forms.PictureBox pbFebruary;
        private System.Windows.Forms.PictureBox pbJanuary;
        private System.Windows.Forms.PictureBox pbDecember;
        private System.Windows.Forms.PictureBox pbNovember;
        private System.Windows.Forms.PictureBox pbOctober;
        private System.Windows.Forms.Label lblAffordableMinValueOffering;
        /// <summary>
        /// Repositioned under the table by AdjustControlVisualsForAggGroup, which also sizes the
        /// control to end at its bottom.
        /// </summary>
        private System.Windows.Forms.Panel panLegend;
        private System.Windows.Forms.Label lblCompanyReportingCoverageTitle;
        /// <summary>
        /// The four designer controls in row 7. AdjustControlVisualsForAggGroup writes to them by
        /// field, while the update methods reach them by grid position.
        /// </summary>
        private MonthlyCompanyReportingCoverageControl monthlyCompanyReportingCoverageControl1;
        private MonthlyCompanyReportingCoverageControl monthlyCompanyReportingCoverageControl2;
        private MonthlyCompanyReportingCoverageControl monthlyCompanyReportingCoverageControl3;
        private MonthlyCompanyReportingCoverageControl monthlyCompanyReportingCoverageControl4;
        private System.Windows.Forms.LinkLabel lblLine14;
        private System.Windows.Forms.LinkLabel lblLine16;
    }
}
