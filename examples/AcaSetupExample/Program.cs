/*
 * Builds a tabbed test window for the coverage setup controls against one database, using the
 * Server, Database, User, Password and UsePayrollCodes app settings. Each tab holds its controls
 * plus small buttons that call their save methods or show results. The breakdown tab draws a fixed
 * sample employee, which two check boxes vary. Main wires all of this, selects the tab named by
 * the first argument, then runs the message loop until the window closes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.Controls;

namespace AcaSetupExample
{
    /// <summary>
    /// Hosts each ACA setup control and opens each dialog against the company of the settings.
    /// Usage: AcaSetupExample.exe [TAB NAME] opens on that tab.
    /// </summary>
    public static class Program
    {
        private static string Setting(string name) { return ConfigurationManager.AppSettings[name]; }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            string server = Setting("Server"), database = Setting("Database"), user = Setting("User"), password = Setting("Password");
            // bool.Parse throws when the setting is missing or is not true or false, so startup
            // stops there.
            bool payroll = bool.Parse(Setting("UsePayrollCodes"));
            // IntegratedSecurity keeps its default of false, so this connection uses the user and
            // password, as GetSqlConnection does.
            string connectionString = new SqlConnectionStringBuilder { DataSource = server, InitialCatalog = database, UserID = user, Password = password }.ConnectionString;
            var tabs = new TabControl { Dock = DockStyle.Fill };
            var form = new Form { Text = "ACA Setup - " + database, Size = new Size(1020, 720) };
            form.Controls.Add(tabs);

            var codes = new AcaDynamicsMinimumCodeSetupControl2 { Dock = DockStyle.Fill };
            codes.SetConnectionInfo(connectionString);
            codes.SetUsePayrollCodes(payroll);
            codes.InitializeCoverages(true);
            Add(tabs, "Coverage Codes", codes);

            var minimum = new AcaDynamicsMinimumCodeSetupControl { Location = new Point(8, 8) };
            minimum.SetConnectionInfo(connectionString);
            minimum.SetIsMinimumEssentialCoverage(true);
            minimum.SetUsePayrollCodes(payroll);
            // Placed using the minimum control's Bottom, so these controls follow the size it has
            // after setup.
            var saveOnCheck = new CheckBox { Text = "Save on each check", AutoSize = true, Location = new Point(8, minimum.Bottom + 8) };
            saveOnCheck.CheckedChanged += (s, e) => minimum.updateAllTheTime = saveOnCheck.Checked;
            var saveMinimum = new Button { Text = "Save", Location = new Point(200, minimum.Bottom + 4) };
            var checkedCodes = new Label { AutoSize = true, Location = new Point(300, minimum.Bottom + 8) };
            // Saves first, then opens a separate connection to read the stored codes back, so the
            // label compares what the control has checked with what was written. The using block
            // closes that connection.
            saveMinimum.Click += (s, e) =>
            {
                minimum.SaveSelectedOptions();
                using (var con = Syvetix.GSUtils.GreatPlains.GetSqlConnection(server, database, user, password))
                {
                    var stored = AcaDynamicsMinimumCodeSetupControl.GetCoverageCodesInfo(con).MinCovCodes;
                    checkedCodes.Text = "Checked: " + string.Join(", ", minimum.CoverageInfos.Select(c => c.Code + " " + c.Category)) +
                        " | Stored employee only: " + string.Join(", ", stored.EmployeeOnlyCodes);
                }
            };
            Add(tabs, "Minimum Codes", minimum, saveOnCheck, saveMinimum, checkedCodes);

            Add(tabs, "Measurement Groups", new AcaDynamicsMeasurementGroupBriefControl(server, database, user, password) { Location = new Point(8, 8) });

            var aggregate = new AggregateGroupEditControl(connectionString) { Location = new Point(8, 8) };
            var saveGroups = new Button { Text = "Save Groups", Location = new Point(8, aggregate.Bottom + 8), AutoSize = true };
            saveGroups.Click += (s, e) => { aggregate.SaveAggregateGroups(); MessageBox.Show(form, "Aggregate groups saved.", "Aggregated ALE Groups"); };
            // The control raises this event to request a recheck, and each time the button mirrors
            // SaveShouldBeEnabled.
            aggregate.CheckSaveEnabledStatus += (s, e) => saveGroups.Enabled = aggregate.SaveShouldBeEnabled;
            Add(tabs, "Aggregate Groups", aggregate, saveGroups);

            var breakdownPage = Add(tabs, "Monthly Breakdown");
            var partTime = new CheckBox { Text = "Part-time employee", AutoSize = true, Location = new Point(8, 8) };
            var asGroup = new CheckBox { Text = "Aggregate group", AutoSize = true, Location = new Point(180, 8), Checked = true };
            // Both check boxes share one handler that redraws the whole breakdown. It is called
            // once directly so the page opens with a drawing.
            EventHandler redraw = (s, e) => ShowBreakdown(breakdownPage, partTime.Checked, asGroup.Checked);
            partTime.CheckedChanged += redraw;
            asGroup.CheckedChanged += redraw;
            breakdownPage.Controls.AddRange(new Control[] { partTime, asGroup });
            redraw(null, EventArgs.Empty);

            // Defaults to last year; each explanation dialog reads the current value when its
            // button is clicked.
            var year = new NumericUpDown { Minimum = 2015, Maximum = 2030, Value = DateTime.Today.Year - 1, Location = new Point(8, 8) };
            var poverty = new Button { Text = "Federal Poverty Line", AutoSize = true, Location = new Point(140, 6) };
            var rate = new Button { Text = "Rate of Pay", AutoSize = true, Location = new Point(300, 6) };
            var w2 = new Button { Text = "Federal W-2", AutoSize = true, Location = new Point(420, 6) };
            poverty.Click += (s, e) => new PovertySafeHarborExplanationForm((int)year.Value).ShowDialog(form);
            rate.Click += (s, e) => new RateOfPaySafeHarborExplanationForm((int)year.Value).ShowDialog(form);
            w2.Click += (s, e) => new W2SafeHarborExplanationForm().ShowDialog(form);
            Add(tabs, "Safe Harbors", year, poverty, rate, w2);

            // The first argument must match a tab title exactly, e.g. "Safe Harbors". With no
            // argument or no match, the first tab stays selected.
            var start = tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => args.Length > 0 && p.Text == args[0]);
            if (start != null) tabs.SelectedTab = start;
            Application.Run(form);
        }

        /// <summary>
        /// Takes any number of controls, so a call with none makes the empty page that
        /// ShowBreakdown fills later.
        /// </summary>
        private static TabPage Add(TabControl tabs, string title, params Control[] controls)
        {
            var page = new TabPage(title) { AutoScroll = true };
            page.Controls.AddRange(controls);
            tabs.TabPages.Add(page);
            return page;
        }

        /// <summary>
        /// Builds twelve monthly entries with indexes 0 to 11: those below firstMonth get before,
        /// the rest get from. With firstMonth 3, January to March read before and April to December
        /// read from.
        /// </summary>
        private static List<AcaCoverageAvailability> Months(AcaCoverageAvailability before, AcaCoverageAvailability from, int firstMonth)
        {
            return Enumerable.Range(0, 12).Select(m => m < firstMonth ? before : from).ToList();
        }

        /// <summary>
        /// An employee offered coverage from April (the employee-only and family offers by
        /// employee choice), full time all year or part time, in an aggregate group whose
        /// reporting company changes in July.
        /// </summary>
        private static void ShowBreakdown(TabPage page, bool partTime, bool aggregateGroup)
        {
            // Copied with ToList before removing, because removing from the collection while
            // enumerating it would change it mid-loop. Only the breakdown control is replaced; the
            // check boxes stay.
            foreach (var old in page.Controls.OfType<ACACoverageEmployeeMonthlyBreakdownControl>().ToList()) page.Controls.Remove(old);
            int year = DateTime.Today.Year - 1;
            var breakdown = new AcaEmployeeCoverageMonthlyBreakdowns { Year = year };
            breakdown.MinimumEssentialCoverageSelfBreakdown.AvailabilityByMonth = Months(AcaCoverageAvailability.No, AcaCoverageAvailability.OfferedButEmployeeNotCovered, 3);
            breakdown.MinimumEssentialCoverageSpouseBreakdown.AvailabilityByMonth = Months(AcaCoverageAvailability.No, AcaCoverageAvailability.YesMinimumStandard, 3);
            breakdown.MinimumEssentialCoverageDependentsBreakdown.AvailabilityByMonth = Months(AcaCoverageAvailability.No, AcaCoverageAvailability.YesMinimumStandard, 3);
            breakdown.MinimumValueBreakdown.AvailabilityByMonth = Months(AcaCoverageAvailability.No, AcaCoverageAvailability.YesMinimumStandard, 3);
            breakdown.SafeHarborCoverageAvailabilityBreakdown = Months(AcaCoverageAvailability.No, AcaCoverageAvailability.YesMinimumStandardAndPremiumRateAffordabilityQualification, 3);
            // Every month gets the same full-time flag, so the part-time box flips the whole year.
            breakdown.EligibilityBreakdown.FullYearFullTimeStatus = Enumerable.Repeat(!partTime, 12).ToList();
            breakdown.EligibilityBreakdown.WasFullTimeThisYear = !partTime;
            // Months 0 to 5 report under TWO and months 6 to 11 under FOUR, which gives the July
            // change.
            var collection = new EmployeeCoverageCollection
            {
                FullYearMonthlyBreakdown = breakdown,
                CompanyReportingCoverageByMonth = Enumerable.Range(0, 12).Select(m => m < 6 ? "TWO" : "FOUR").ToList(),
            };
            var control = new ACACoverageEmployeeMonthlyBreakdownControl { Location = new Point(8, 36) };
            control.SetCalculatedYear(year);
            // Without the group box, the control gets null for both the group and the monthly
            // reporting list.
            control.AssignAggGroup(aggregateGroup ? new AcaAggregateGroup { Name = "Fabrikam Group" } : null);
            control.AdjustControlVisualsForAggGroup(collection);
            control.UpdateControl(collection, aggregateGroup ? collection.CompanyReportingCoverageByMonth : null);
            page.Controls.Add(control);
        }
    }
}
