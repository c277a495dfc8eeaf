/*
 * Covers the first minimum-code setup control, the historical cost timeline with its row editor,
 * and the generic Timeline<decimal>. The minimum-code test checks boxes by tier and saves. It then
 * reads the result through the static GetCoverageCodesInfo and through a fresh control. The
 * history tests seed GS_AcaHistoricalDefaultCosts for MED-PPO and edit through the row manager and
 * its form. They compare the table through Stored as one string of start..end=cost periods. The
 * Timeline test needs no database and traces how overwriting splits and replaces periods.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using Syvetix.AffordableCareAct.HelperClasses;
using Syvetix.TimeTools;
using Syvetix.TimeTools.Controls;
using Xunit;

namespace Syvetix.Tests
{
    public class MinimumCodeAndHistoryTests
    {
        /// <summary>
        /// Sets minimum essential coverage with payroll codes off. No InitializeCoverages call
        /// follows, and a control built this way already shows its saved checks, as the final
        /// assertions of the first test show.
        /// </summary>
        private static AcaDynamicsMinimumCodeSetupControl NewMinimumControl()
        {
            var control = new AcaDynamicsMinimumCodeSetupControl();
            control.SetConnectionInfo(Db.ConnectionString("TWO"));
            control.SetIsMinimumEssentialCoverage(true);
            control.SetUsePayrollCodes(false);
            return control;
        }

        private static CheckedListBox Box(AcaDynamicsMinimumCodeSetupControl control, string name)
        {
            return Ui.Field<CheckedListBox>(control, name);
        }

        [Fact]
        public void MinimumCodeChecksAreSavedAndReadBack()
        {
            Db.Exec("TWO", "DELETE FROM GS_AcaEligibilitySettings");
            // A row of the coverage code setup, which this control's saves leave alone.
            Db.Exec("TWO", "INSERT INTO GS_AcaEligibilitySettings VALUES ('MinCov" + CoverageCategory.SelfOnly + "~IsEEOnly~NotSelfIns', 'MED-EPO')");
            var control = NewMinimumControl();
            using (Ui.Host(control))
            {
                // The boxes show descriptions in code order, so index 2 is MED-PPO and index 1 is
                // MED-HDHP, as the CoverageInfos assertion below confirms.
                Assert.Equal(new[] { "Medical EPO", "Medical High Deductible", "Medical PPO" }, Box(control, "clbEmployeeOnly").Items.Cast<object>().Select(i => i.ToString()));
                Box(control, "clbEmployeeOnly").SetItemChecked(2, true);
                Box(control, "clbEmployeeFamily").SetItemChecked(1, true);
                control.SaveSelectedOptions();
                Assert.Equal(new[] { "MED-HDHP " + CoverageCategory.SelfAndFamily, "MED-PPO " + CoverageCategory.SelfOnly }, control.CoverageInfos.Select(c => c.Code + " " + c.Category));

                // With updateAllTheTime set, checking the spouse box saves without a
                // SaveSelectedOptions call. DoEvents lets the check handler run.
                control.updateAllTheTime = true;
                Box(control, "clbEmployeeSpouse").SetItemChecked(2, true);
                Application.DoEvents();
            }
            using (var con = Db.Open("TWO"))
            {
                // GetCoverageCodesInfo sorts the saved codes into minimum-coverage and
                // minimum-value sets, each split by tier.
                var codes = AcaDynamicsMinimumCodeSetupControl.GetCoverageCodesInfo(con);
                Assert.Equal(new[] { "MED-PPO" }, codes.MinCovCodes.EmployeeOnlyCodes);
                Assert.Equal(new[] { "MED-PPO" }, codes.MinCovCodes.EmployeeSpouseCodes);
                Assert.Equal(new[] { "MED-HDHP" }, codes.MinCovCodes.EmployeeFamilyCodes);
                Assert.Empty(codes.MinValCodes.EmployeeOnlyCodes);
                // The one ~IsEEOnly~ row left is the seeded MED-EPO row. The control's own rows
                // use another key form, and MED-EPO is not among the codes read above.
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("TWO", "SELECT COUNT(*) FROM GS_AcaEligibilitySettings WHERE [Name] LIKE '%~IsEEOnly~%'")));
            }
            // A connection that has not been opened makes GetCoverageCodesInfo throw, so callers
            // must pass an open connection.
            Assert.Throws<InvalidOperationException>(() => AcaDynamicsMinimumCodeSetupControl.GetCoverageCodesInfo(new SqlConnection(Db.ConnectionString("TWO"))));
            var again = NewMinimumControl();
            Assert.Equal(new[] { "Medical PPO" }, Box(again, "clbEmployeeOnly").CheckedItems.Cast<object>().Select(i => i.ToString()));
            Assert.Equal(new[] { "Medical PPO" }, Box(again, "clbEmployeeSpouse").CheckedItems.Cast<object>().Select(i => i.ToString()));
        }

        /// <summary>
        /// MED-PPO at 150 on a monthly frequency, so its monthly fallback cost is the 150 itself.
        /// </summary>
        private static CoverageInformation Medical()
        {
            return new CoverageInformation { Code = "MED-PPO", Category = CoverageCategory.Medical, DefaultEmployeeCost = 150m, DefaultFrequency = AcaFrequency.Monthly };
        }

        /// <summary>
        /// Joins MED-PPO's stored periods in start order into one string, e.g.
        /// "2020-01-01..2022-12-31=110.00", so a single assertion checks the whole history.
        /// </summary>
        private static string Stored()
        {
            var rows = new List<string>();
            using (var con = Db.Open("TWO"))
            using (var reader = new SqlCommand("SELECT [Start], [End], EmployeeCost FROM GS_AcaHistoricalDefaultCosts WHERE Code = 'MED-PPO' ORDER BY [Start]", con).ExecuteReader())
            {
                while (reader.Read()) rows.Add(reader.GetDateTime(0).ToString("yyyy-MM-dd") + ".." + reader.GetDateTime(1).ToString("yyyy-MM-dd") + "=" + reader.GetDecimal(2).ToString("0.00"));
            }
            return string.Join(" ", rows);
        }

        [Fact]
        public void HistoricalCostEditorLoadsEditsAndSaves()
        {
            Db.Exec("TWO", "DELETE FROM GS_AcaHistoricalDefaultCosts");
            Db.Exec("TWO", "INSERT INTO GS_AcaHistoricalDefaultCosts VALUES ('MED-PPO', '2020-01-01', '2022-12-31', 110), ('MED-PPO', '2023-01-01', '2099-12-31', 125)");
            // A date inside a stored period returns that period's cost. A date before every period
            // falls back to the plan's monthly default of 150.
            var timeline = GPCoverageCostTimeline.GetHistoricalEEOnlyCostTimelineForCode(Medical(), Db.ConnectionString("TWO"), false);
            Assert.Equal(125m, timeline.Get(new DateTime(2024, 5, 1)));
            Assert.Equal(150m, timeline.Get(new DateTime(2019, 5, 1)));

            var manager = timeline.GetRowManager();
            var rows = manager.Rows.ToList();
            Assert.Equal(2, rows.Count);
            // Rows follow start order, so row 1 is the 2023 period.
            rows[1].tbValue.Text = "130";
            // A new row fills the free span before the first period: 1900-01-01 through
            // 2019-12-31, the day before 2020-01-01.
            var added = manager.AddRow();
            Assert.Equal(new DateTime(1900, 1, 1), added.dtpStart.Value);
            Assert.Equal(new DateTime(2019, 12, 31), added.dtpEnd.Value.Date);
            added.tbValue.Text = "99.5";
            // SaveRows writes every row, including the new 99.5 row and the edited 130.
            Assert.True(manager.SaveRows());
            Assert.Equal("1900-01-01..2019-12-31=99.50 2020-01-01..2022-12-31=110.00 2023-01-01..2099-12-31=130.00", Stored());

            var reopened = GPCoverageCostTimeline.GetHistoricalEEOnlyCostTimelineForCode(Medical(), Db.ConnectionString("TWO"), false).GetRowManager();
            Assert.Equal(3, reopened.Rows.Count());
            Assert.Equal("Historical Monthly Cost Management", reopened.timelineForm.Text);

            // A spouse tier's history is its employee-only plan's, saved under that code too.
            var spouse = GPCoverageCostTimeline.GetHistoricalEEOnlyCostTimelineForCode(new CoverageInformation { Code = "MED-HDHP", Category = CoverageCategory.SelfAndSpouse, EmployeeOnlyGroupCoverage = Medical() }, Db.ConnectionString("TWO"), false);
            // Adding 140 from 2024 through MaxValue cuts the 2023 period to 2023-12-31. The rows
            // are stored under MED-PPO, the linked plan's code.
            spouse.Add(140m, new DateTime(2024, 1, 1), spouse.MaxValue);
            Assert.True(spouse.Save());
            Assert.EndsWith("2023-01-01..2023-12-31=130.00 2024-01-01..2099-12-31=140.00", Stored());

            // Automatic updates store the biweekly default's monthly cost: once from its start, or
            // over all time in an empty history.
            var biweekly = Medical();
            biweekly.DefaultFrequency = AcaFrequency.Biweekly;
            var updated = GPCoverageCostTimeline.GetHistoricalEEOnlyCostTimelineForCode(biweekly, Db.ConnectionString("TWO"), false);
            updated.EnableAutomaticUpdates = true;
            Assert.True(updated.UpdateCosts());
            Assert.False(updated.UpdateCosts());
            // 150 biweekly is 150 × 26 / 12 = 325 a month. The first call replaces everything from
            // 2020 on and keeps the 1900–2019 row, while the repeat call returns false.
            Assert.EndsWith("2019-12-31=99.50 2020-01-01..2099-12-31=325.00", Stored());
            Db.Exec("TWO", "DELETE FROM GS_AcaHistoricalDefaultCosts");
            var seeded = GPCoverageCostTimeline.GetHistoricalEEOnlyCostTimelineForCode(biweekly, Db.ConnectionString("TWO"), false);
            seeded.EnableAutomaticUpdates = true;
            Assert.True(seeded.UpdateCosts());
            // With no rows stored, the cost covers the whole 1900–2099 span.
            Assert.Equal("1900-01-01..2099-12-31=325.00", Stored());
        }

        [Fact]
        public void HistoricalCostEditorShowsItsMessages()
        {
            Db.Exec("TWO", "DELETE FROM GS_AcaHistoricalDefaultCosts");
            Db.Exec("TWO", "INSERT INTO GS_AcaHistoricalDefaultCosts VALUES ('MED-PPO', '2020-01-01', '2022-12-31', 110)");
            var manager = GPCoverageCostTimeline.GetHistoricalEEOnlyCostTimelineForCode(Medical(), Db.ConnectionString("TWO"), false).GetRowManager();
            // The row manager's own form is shown and disposed at the end. Nothing in this test is
            // saved, as the final Stored check confirms.
            using (var form = manager.timelineForm)
            {
                form.Show();
                var added = manager.AddRow();
                // Saving while the new row's value is blank fails and reports the blank-value
                // message under the form's title.
                Assert.Equal(new[] { "Historical Monthly Cost Management: " + manager.ValueBlankErrorMessage }, Ui.Messages(() => Assert.False(manager.SaveRows())));
                // Moving the new row's end into the stored 2020 period is refused, and its end
                // reverts to 2019-12-31.
                Assert.Equal(new[] { manager.AddFailedErrorTitle + ": " + manager.AddFailedErrorMessage }, Ui.Messages(() => added.dtpEnd.Value = new DateTime(2021, 6, 1)));
                Assert.Equal(new DateTime(2019, 12, 31), added.dtpEnd.Value.Date);
                added.dtpEnd.Value = new DateTime(2019, 6, 30);

                // With every row taken out of the panel, the next row spans the full range to
                // 2099-12-31. One more add then finds no gap, returns null and shows the
                // timeline-full message.
                foreach (var row in manager.Rows.ToList()) form.rowPanel.Controls.Remove(row);
                var all = manager.AddRow();
                Assert.Equal(new DateTime(2099, 12, 31), all.dtpEnd.Value.Date);
                Assert.Equal(new[] { manager.AddFailedTimelineFullTitle + ": " + manager.AddFailedTimelineFullMessage }, Ui.Messages(() => Assert.Null(manager.AddRow())));
            }
            Assert.Equal("2020-01-01..2022-12-31=110.00", Stored());
        }

        [Fact]
        public void TimelineOverwritesSplitsAndFillsGaps()
        {
            // An OverwriteWithCreateNew timeline from 2000 to 2030 with 7 as its default value.
            var timeline = new Timeline<decimal> { MinValue = new DateTime(2000, 1, 1), MaxValue = new DateTime(2030, 12, 31), OverlapPreventionMethod = OverlapPreventionMethod.OverwriteWithCreateNew, DefaultValue = 7m };
            timeline.Add(10m, new DateTime(2000, 1, 1), new DateTime(2030, 12, 31));
            // An inner add splits the 10 period into the part before it, the new period and the
            // part after it.
            timeline.Add(20m, new DateTime(2010, 1, 1), new DateTime(2010, 12, 31));
            Assert.Equal(new[] { "2000-01-01..2009-12-31=10", "2010-01-01..2010-12-31=20", "2011-01-01..2030-12-31=10" },
                timeline.TimelinePeriods.Select(p => p.Start.ToString("yyyy-MM-dd") + ".." + p.End.ToString("yyyy-MM-dd") + "=" + p.Value));
            // This span overlaps all three periods: the first 10 ends 2004-12-31, the 20 period is
            // gone, and the last 10 starts after 2012-01-01.
            timeline.Add(30m, new DateTime(2005, 1, 1), new DateTime(2012, 1, 1));
            Assert.Equal(new[] { 10m, 30m, 10m }, timeline.TimelinePeriods.Select(p => p.Value));
            // Dates outside MinValue..MaxValue throw, at either end.
            Assert.Throws<ArgumentOutOfRangeException>(() => timeline.Add(1m, new DateTime(1999, 12, 31), new DateTime(2001, 1, 1)));
            Assert.Throws<ArgumentOutOfRangeException>(() => timeline.Add(1m, new DateTime(2001, 1, 1), new DateTime(2031, 1, 1)));

            // Removing the middle period leaves a gap. Get returns 0 there until UseDefaultValue
            // is set, and 7 after.
            timeline.TimelinePeriods.RemoveAt(1);
            Assert.Equal(0m, timeline.Get(new DateTime(2008, 1, 1)));
            timeline.UseDefaultValue = true;
            Assert.Equal(7m, timeline.Get(new DateTime(2008, 1, 1)));
            // A time late on a period's end date still falls in that period, so end dates count as
            // whole days.
            Assert.Equal(10m, timeline.Get(new DateTime(2004, 12, 31, 23, 0, 0)));
        }
    }
}
