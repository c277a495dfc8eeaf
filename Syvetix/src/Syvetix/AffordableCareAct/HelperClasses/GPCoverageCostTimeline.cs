/*
 * Keeps a history of monthly employee-only costs for one coverage as a decimal timeline, stored in
 * the GS_AcaHistoricalDefaultCosts table under a code. Instances come only from the static loader,
 * which builds the timeline, attaches it to the coverage as HistoricalDefaultEEOnlyPrice, and
 * reads the stored rows into it. UpdateCosts compares the value at the end of the range with the
 * coverage's current GP default cost. If they differ, it reads dates from the payroll deduction or
 * HR benefit table, adds a period, and saves. The loader's ConnectionString and
 * UsePayrollCodesForHealthVersusHRCodes settings are shared by saving, updating and the row
 * manager that configures the editing form.
 */
using System;
using System.Windows.Forms;
using Syvetix.TimeTools;
using System.Data.SqlClient;
using Syvetix.SqlUtils2;
using System.Data;
using Syvetix.TimeTools.Controls;
using System.Diagnostics;
using Syvetix.GSUtils;

using Syvetix.AffordableCareAct.Properties;


namespace Syvetix.AffordableCareAct.HelperClasses
{
    /// <summary>
    /// Timeline of monthly employee-only costs, tagged with the CoverageInformation it belongs to.
    /// </summary>
    public class GPCoverageCostTimeline : Timeline<decimal>
    {
        private enum TimelineType
        {
            OverwriteOnly,
            OverwriteWithFillForward,
            OverwriteWithCreateNew,
        }
        /// <summary>
        /// Set by the loader; Save and UpdateCosts open their own connections with it.
        /// </summary>
        public string ConnectionString;
        /// <summary>
        /// True selects the payroll deduction table (UPR40900) in UpdateCosts and the word
        /// "Deduction" in the form note; false selects the HR benefit table (BE020230) and "HR
        /// Benefit".
        /// </summary>
        public bool UsePayrollCodesForHealthVersusHRCodes;
        private TimelineType type;

        /// <summary>
        /// Stored in the base Tag. The "as" cast yields null for any other tag type, and then Save
        /// and UpdateCosts return false.
        /// </summary>
        public CoverageInformation CoverageTag
        {
            get { return this.Tag as CoverageInformation; }
            set { this.Tag = value; }
        }

        /// <summary>
        /// Private, so callers must go through GetHistoricalEEOnlyCostTimelineForCode. The range
        /// runs from 1900-01-01 00:00:00 to 2099-12-31 23:59:59.
        /// </summary>
        private GPCoverageCostTimeline()
            : base()
        {
            MinValue = new DateTime(1900, 1, 1);
            MaxValue = new DateTime(2100, 1, 1).AddSeconds(-1);
        }       

        /// <summary>
        /// Replaces the whole stored history for the code it is loaded under (for a non-medical
        /// coverage, its employee-only group's code): all rows are deleted, then every current
        /// period is inserted, inside one transaction. Returns false without touching the database when
        /// there is no tag or the code is empty.
        /// </summary>
        public override bool Save()
        {
            // The ?? applies to the result of the whole conditional, so a null code from either
            // branch becomes "" and the method returns false.
            string code = this.CoverageTag == null ? "" : (this.CoverageTag.Category != CoverageCategory.Medical ? this.CoverageTag.EmployeeOnlyGroupCoverage.Code : this.CoverageTag.Code) ?? "" ;
            if (code == "")
                return false;

            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                SqlTransaction trans = conn.BeginTransaction();

                // Deleting every row for the code first means periods removed from the timeline
                // are also gone from the table after commit.
                using (SqlCommand cmd = new SqlCommand("DELETE from GS_AcaHistoricalDefaultCosts WHERE Code = @code", conn))
                {
                    cmd.Transaction = trans;
                    cmd.Parameters.AddWithValue("@code", code);
                    cmd.ExecuteNonQuery();

                    string command = @"INSERT INTO [dbo].[GS_AcaHistoricalDefaultCosts]
                                    ([Code]
                                    ,[Start]
                                    ,[End]
                                    ,[EmployeeCost])
                                    VALUES
                                    (@code
                                    ,@start
                                    ,@end
                                    ,@employeeCost)";

                    cmd.CommandText = command;
                    // The same command is reused for each insert. The parameters are cleared and
                    // added again for each period so that no duplicate names build up.
                    cmd.Parameters.Clear();
                    foreach (TimelinePeriod<decimal> period in this.TimelinePeriods)
                    {
                        cmd.Parameters.AddWithValue("@code", code);
                        cmd.Parameters.AddWithValue("@start", period.Start);
                        cmd.Parameters.AddWithValue("@end", period.End);
                        cmd.Parameters.AddWithValue("@employeeCost", period.Value);
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                }

                try
                {
                    trans.Commit();
                }
                catch (SqlException ex)
                {
                    trans.Rollback();
                    throw ex;
                }
            }
            return true;
        }
        public bool EnableAutomaticUpdates { get; set; }
        /// <summary>
        /// Returns true only when it adds a period and Save succeeds. It returns false when updates
        /// are disabled, there is no tag, the coverage's own code is empty, or the latest value
        /// already matches. The empty check uses cov.Code even for non-medical coverages.
        /// </summary>
        public bool UpdateCosts()
        {
            CoverageInformation cov = this.CoverageTag;
            if (!this.EnableAutomaticUpdates || cov == null || cov.Code == "")
                return false;

            string code = cov.Code;
            decimal GPdefaultCost = cov.MonthlyDefaultEmployeeCostFromGP;
            // Non-medical coverages take their code and monthly default cost from the employee-only
            // group coverage.
            if (cov.Category != CoverageCategory.Medical)
            {
                code = cov.EmployeeOnlyGroupCoverage.Code;
                GPdefaultCost = cov.EmployeeOnlyGroupCoverage.MonthlyDefaultEmployeeCostFromGP;
            }
            // An empty history is seeded with the monthly default in one period covering the full
            // MinValue to MaxValue range and saved at once.
            if (cov.HistoricalDefaultEEOnlyPrice.TimelinePeriods.Count < 1)
            {                
                cov.HistoricalDefaultEEOnlyPrice.Add(GPdefaultCost, cov.HistoricalDefaultEEOnlyPrice.MinValue, cov.HistoricalDefaultEEOnlyPrice.MaxValue);
                return cov.HistoricalDefaultEEOnlyPrice.Save();
            }
            

            // Checks the value in effect at MaxValue. For example, a last period worth 120 with a
            // GP default now of 135 leads to a new period at 135.
            if (cov.HistoricalDefaultEEOnlyPrice.Get(cov.HistoricalDefaultEEOnlyPrice.MaxValue) != GPdefaultCost)
            {
                // Fallback range used when GP gives no dates: from today to the end of the
                // timeline.
                DateTime defaultStart = DateTime.Today;
                DateTime defaultEnd = cov.HistoricalDefaultEEOnlyPrice.MaxValue;
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand(this.UsePayrollCodesForHealthVersusHRCodes ? "SELECT DEDBEGDT as [Begin], DEDENDDT as [End] FROM UPR40900 WHERE DEDUCTON = @Code" : "SELECT BNFBEGDT as [Begin], BNFENDDT as [End] FROM BE020230 WHERE BENEFIT = @Code", conn))
                    {
                        
                        cmd.Parameters.AddWithValue("@Code", code);
                        // Only the first matching row is read. With no row, the fallback dates
                        // stand.
                        GSSqlDataReader2 reader = (GSSqlDataReader2)cmd.ExecuteReader();
                        if (reader.Read())
                        {
                            // A stored 1900-01-01 is treated as "no date" and keeps the fallback.
                            // A row with both columns at 1900-01-01 therefore gives a period from
                            // today to MaxValue.
                            defaultStart = reader.GetDateTime("Begin") != new DateTime(1900, 1, 1) ? reader.GetDateTime("Begin") : defaultStart;
                            defaultEnd = reader.GetDateTime("End") != new DateTime(1900, 1, 1) ? reader.GetDateTime("End") : defaultEnd;
                        }

                    }
                }
                // How this overlaps earlier periods depends on the OverwriteWithCreateNew method
                // that the loader sets.
                cov.HistoricalDefaultEEOnlyPrice.Add(GPdefaultCost, defaultStart, defaultEnd);
                return cov.HistoricalDefaultEEOnlyPrice.Save();
            }
            return false;
        }

        public override string GetTextFromValue(decimal input)
        {
            return base.GetTextFromValue(input);
        }

        public override decimal GetValueFromText(string input)
        {
            return base.GetValueFromText(input);
        }

        /// <summary>
        /// Builds the timeline for a coverage and loads its stored periods. Non-medical coverages
        /// use the employee-only group's code and default cost. The coverage's
        /// HistoricalDefaultEEOnlyPrice is replaced as a side effect.
        /// </summary>
        public static GPCoverageCostTimeline GetHistoricalEEOnlyCostTimelineForCode(CoverageInformation cov, string conString, bool usePayrollCodesForHealthVersusHRCodes)
        {
            string code = cov.Code;
            decimal defaultCost = cov.MonthlyDefaultEmployeeCostFromGP;
            if (cov.Category != CoverageCategory.Medical)
            {
                code = cov.EmployeeOnlyGroupCoverage.Code;
                defaultCost = cov.EmployeeOnlyGroupCoverage.MonthlyDefaultEmployeeCostFromGP;
            }
            // DefaultValue is the GP monthly default chosen above, and UseDefaultValue is on. Gap
            // prevention is off, so stored periods are not forced to touch.
            GPCoverageCostTimeline cct = new GPCoverageCostTimeline
            {
                Tag = cov, 
                ConnectionString = conString, 
                UsePayrollCodesForHealthVersusHRCodes = usePayrollCodesForHealthVersusHRCodes,
                DefaultValue = defaultCost,
                OverlapPreventionMethod = OverlapPreventionMethod.OverwriteWithCreateNew,
                GapPreventionMethod = GapPreventionMethod.None,
                SmartMode = false,
                UseDefaultValue = true,
           };
            // Attached before loading, so UpdateCosts called through this instance works on the
            // same timeline it reads via the coverage.
            cov.HistoricalDefaultEEOnlyPrice = cct;

            using (SqlConnection conn = new SqlConnection(conString))
            {
                conn.Open();
                // Rows arrive newest start first and are added in that order.
                using (SqlCommand cmd = new SqlCommand("SELECT * from GS_AcaHistoricalDefaultCosts WHERE Code = @code ORDER BY Start DESC", conn))
                {
                    cmd.Parameters.AddWithValue("@code", code);

                    using (GSSqlDataReader reader = (GSSqlDataReader)cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            decimal employeeCost = reader.GetDecimal("EmployeeCost");
                            DateTime startDate = reader.GetDate("Start");
                            DateTime endDate = reader.GetDate("End");
                            // A row that Add rejects with ArgumentOutOfRangeException is skipped,
                            // so one bad stored row does not stop the rest from loading.
                            try{
                                cct.Add(employeeCost, startDate, endDate);
                            }catch(ArgumentOutOfRangeException){
                                continue;
                            }
                        }
                    }
                }
            }
            return cct;
        }
        /// <summary>
        /// Builds the editor for this timeline and fills in its titles, column headers, a note and
        /// the error texts shown when an add fails.
        /// </summary>
        public override RowManager<decimal> GetRowManager()
        {
            RowManager<decimal> row = new RowManager<decimal>(this);
            row.timelineForm.header.Text = row.timelineForm.Text = "Historical Monthly Cost Management";
            row.timelineForm.timelinePanelHeader1.lblSubheader.Text = "Employee Only costs may change or require adjustments over time.  Use the\r\nsection below to manage your historical costs for the selected Deduction Code.";
            row.timelineForm.Icon = Properties.Resources.DPI_Icon;
            row.DisplayMessageOn.Add(DisplayMessageTypes.AfterTimeline);
            // Explains that uncovered dates fall back to the GP default. The wording follows the
            // payroll or HR flag.
            row.timelineForm.lblError.Text = "Note:  Any dates unaccounted for above will default to the GP " +
                (this.UsePayrollCodesForHealthVersusHRCodes ? "Deduction" : "HR Benefit") +
                "'s default cost and frequency.  This default cost will be updated accordingly, if changed in GP.";
            // Black text, so this note in the error label does not read as an error.
            row.timelineForm.lblError.ForeColor = System.Drawing.Color.Black;
            row.timelineForm.timelinePanelHeader1.lblDateRangeHeader.Text = "Historical Date Range";
            row.timelineForm.timelinePanelHeader1.lblValueHeader.Text = "Monthly Employee Only Cost";

            row.AddFailedErrorTitle = "Historical Date Range Entry";
            row.AddFailedErrorMessage = "The date you entered is already included in another date range.\nPlease change the date or adjust the other date range(s) accordingly.";
            row.ValueBlankErrorMessage = "You must enter a Monthly Employee Only Cost for the associated date range to Save.";
            row.AddFailedTimelineFullTitle = "Could not add new historical cost entry.";
            row.AddFailedTimelineFullMessage = "There is already a timeframe that covers all time.  Please delete or modify an existing row before adding a new row.";

            row.timelineForm.pbHelpLink.Visible = true;
            // The help icon opens the setup guide page in the system's default handler.
            row.timelineForm.pbHelpLink.Click += (sender, args) =>
                {
                    Process.Start("http://www.vendor-help.example/pub/downloads/Historic%20Employee%20Only%20Costs%20Setup%20Guide.htm");
                };
            // Syncs the rows with the current periods before the manager is handed back.
            row.UpdateDisplayToMatchTimeline(this, EventArgs.Empty); 
            return row;
        }
    }
}
