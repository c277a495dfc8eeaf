/*
 * Exercises the coverage code setup, using the second minimum-code setup control against the TWO
 * database and the CoverageManager and CoverageInformation rules beneath it. The control tests
 * drive the control through its private designer fields with Ui.Field and Ui.Invoke. They check
 * the rows it shows and read the saved GS_AcaEligibilitySettings rows back through Settings. Each
 * of those tests first empties that table, so results do not depend on earlier runs, and a second
 * control built by NewCodeControl then shows what was reloaded. The manager tests need no database
 * and trace how tiers, employee-only links and deletes interact.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using Syvetix.AffordableCareAct.ACADynamicsMinimumCodeSetupControls;
using Xunit;

namespace Syvetix.Tests
{
    public class CoverageSetupTests
    {
        /// <summary>
        /// Sets the connection to TWO and turns payroll codes off before InitializeCoverages(true)
        /// loads the saved rows. With payroll codes off, the list holds the MED- codes rather than
        /// the deduction codes that PayrollModeListsDeductionCodes sees.
        /// </summary>
        private static AcaDynamicsMinimumCodeSetupControl2 NewCodeControl()
        {
            var control = new AcaDynamicsMinimumCodeSetupControl2();
            control.SetConnectionInfo(Db.ConnectionString("TWO"));
            control.SetUsePayrollCodes(false);
            control.InitializeCoverages(true);
            return control;
        }

        /// <summary>
        /// Reads the rows in display order from the private fpanRowHolder panel. The cast throws if
        /// that panel ever holds anything other than row controls.
        /// </summary>
        private static List<ACADynamicsMinimumCodeSetupRowControl> Rows(AcaDynamicsMinimumCodeSetupControl2 control)
        {
            return Ui.Field<FlowLayoutPanel>(control, "fpanRowHolder").Controls.Cast<ACADynamicsMinimumCodeSetupRowControl>().ToList();
        }

        /// <summary>
        /// Renders a row as its code and category. For any tier other than SelfOnly it adds '&gt;'
        /// and the linked employee-only code, e.g. "MED-PPO " + the spouse category name +
        /// "&gt;MED-EPO".
        /// </summary>
        private static string Describe(ACADynamicsMinimumCodeSetupRowControl row)
        {
            var info = row.CovInfo.CoverageInfo;
            return info.Code + " " + info.Category + (info.Category == CoverageCategory.SelfOnly ? "" : ">" + info.EmployeeOnlyGroupCoverage.Code);
        }

        /// <summary>
        /// Snapshots the table as Value=Name strings sorted by Value, then Name, so that whole
        /// arrays can be compared. In the expected strings below, each Value is a coverage code and
        /// each Name joins a MinCov or MinVal prefix with the category, then ~, the link (IsEEOnly
        /// or a linked code), then ~ and SelfIns or NotSelfIns.
        /// </summary>
        private static string[] Settings()
        {
            var rows = new List<string>();
            using (var con = Db.Open("TWO"))
            using (var reader = new SqlCommand("SELECT [Name], [Value] FROM GS_AcaEligibilitySettings ORDER BY [Value], [Name]", con).ExecuteReader())
            {
                while (reader.Read()) rows.Add(reader.GetString(1) + "=" + reader.GetString(0));
            }
            return rows.ToArray();
        }

        /// <summary>
        /// Matches on the text GetItemText displays, not on the item's ToString, and First throws
        /// if no entry matches. DoEvents lets the control's selection handlers, and the save they
        /// trigger, run before the next assertion.
        /// </summary>
        private static void Choose(ComboBox box, string text)
        {
            box.SelectedIndex = Enumerable.Range(0, box.Items.Count).First(i => box.GetItemText(box.Items[i]) == text);
            Application.DoEvents();
        }

        [Fact]
        public void CodeSetupSavesEveryChangeAndReadsItBack()
        {
            // Starting from an empty table means every code is offered and no rows are shown.
            Db.Exec("TWO", "DELETE FROM GS_AcaEligibilitySettings");
            string self = CoverageCategory.SelfOnly.ToString(), spouse = CoverageCategory.SelfAndSpouse.ToString(), children = CoverageCategory.SelfAndChildren.ToString();
            var control = NewCodeControl();
            using (Ui.Host(control))
            {
                var codes = Ui.Field<ComboBox>(control, "cbCodes");
                var add = Ui.Field<Button>(control, "btnAddCode");
                Assert.Equal(new[] { "MED-EPO", "MED-HDHP", "MED-PPO" }, codes.Items.Cast<object>().Select(c => c.ToString()));
                // Each click adds the code currently first in cbCodes as an employee-only row and
                // drops it from the list, so three clicks use up all three codes.
                add.PerformClick();
                add.PerformClick();
                add.PerformClick();
                Assert.Equal(new[] { "MED-EPO " + self, "MED-HDHP " + self, "MED-PPO " + self }, Rows(control).Select(Describe));
                Assert.Empty(codes.Items);

                // A new tier is linked to the first employee-only plan, and its code is offered again.
                Choose(Ui.Field<ComboBox>(Rows(control)[2], "cbCoverageCategory"), "Employee + Spouse");
                Assert.Equal(new[] { "MED-EPO " + self, "MED-HDHP " + self, "MED-PPO " + spouse + ">MED-EPO" }, Rows(control).Select(Describe));
                Assert.Equal(new[] { "MED-PPO" }, codes.Items.Cast<object>().Select(c => c.ToString()));
                // The relink is written to the table at once, with no explicit save, as the next
                // settings check shows.
                Choose(Ui.Field<ComboBox>(Rows(control)[2], "cbEmployeeOnlyCode"), "MED-HDHP");
                Assert.Contains("MED-PPO=MinCov" + spouse + "~MED-HDHP~NotSelfIns", Settings());

                // The re-offered MED-PPO takes the next free tier, the children tier, with the
                // MED-HDHP link. Both sides are sorted because the row order after this add is not
                // fixed by the test.
                add.PerformClick();
                Assert.Equal(new[] { "MED-EPO " + self, "MED-HDHP " + self, "MED-PPO " + spouse + ">MED-HDHP", "MED-PPO " + children + ">MED-HDHP" }.OrderBy(r => r), Rows(control).Select(Describe).OrderBy(r => r));

                var hdhp = Rows(control).Single(r => r.CovInfo.CoverageInfo.Code == "MED-HDHP");
                // Choosing "MEC and Minimum Value" changes MED-HDHP's key prefix from MinCov to
                // MinVal. The tiers linked to it keep MinCov.
                Choose(Ui.Field<ComboBox>(hdhp, "cbAcaType"), "MEC and Minimum Value");
                hdhp.cbSelfInsured.Checked = true;
                Application.DoEvents();
                // Sorted by Describe, MED-EPO comes first and stays unchecked, so setting
                // self-insured on MED-HDHP reached both PPO tiers linked to it and nothing else.
                Assert.Equal(new[] { false, true, true, true }, Rows(control).OrderBy(Describe).Select(r => r.cbSelfInsured.Checked));
                Assert.Equal(new[]
                {
                    "MED-EPO=MinCov" + self + "~IsEEOnly~NotSelfIns",
                    "MED-HDHP=MinVal" + self + "~IsEEOnly~SelfIns",
                    "MED-PPO=MinCov" + children + "~MED-HDHP~SelfIns",
                    "MED-PPO=MinCov" + spouse + "~MED-HDHP~SelfIns",
                }, Settings());

                var childrenRow = Rows(control).Single(r => r.CovInfo.CoverageInfo.Category == CoverageCategory.SelfAndChildren);
                // Deleting goes through the row's private click handler and removes the row and
                // its settings row together, taking the count from 4 to 3.
                Ui.Invoke(childrenRow, "pbDeleteX_Click", null, EventArgs.Empty);
                Assert.Equal(3, Rows(control).Count);
                Assert.Equal(3, Settings().Length);
            }

            // A fresh control rebuilds everything from the table: the rows, the minimum-value flag
            // on MED-HDHP and the self-insured flags.
            var again = NewCodeControl();
            using (Ui.Host(again))
            {
                Assert.Equal(new[] { "MED-EPO " + self, "MED-HDHP " + self, "MED-PPO " + spouse + ">MED-HDHP" }, Rows(again).Select(Describe));
                Assert.True(Rows(again)[1].CovInfo.CoverageInfo.ProvidesMinimumValue);
                Assert.Equal(new[] { false, true, true }, Rows(again).Select(r => r.cbSelfInsured.Checked));

                // Employee-only codes are not offered again.
                Assert.Equal(new[] { "MED-PPO" }, Ui.Field<ComboBox>(again, "cbCodes").Items.Cast<object>().Select(c => c.ToString()));
            }
        }

        [Fact]
        public void RowWithoutEmployeeOnlyLinkGetsTheFallbackWrittenBackOnce()
        {
            Db.Exec("TWO", "DELETE FROM GS_AcaEligibilitySettings");
            string self = CoverageCategory.SelfOnly.ToString(), family = CoverageCategory.SelfAndFamily.ToString();
            // The employee-only row has a full key, while the family row has only its prefix and
            // category.
            Db.Exec("TWO", "INSERT INTO GS_AcaEligibilitySettings VALUES ('MinVal" + self + "~IsEEOnly~NotSelfIns', 'MED-HDHP'), ('MinCov" + family + "', 'MED-PPO')");
            var control = NewCodeControl();
            Assert.True(control.FenagledEmployeeOnlyMapping);
            using (Ui.Host(control))
            {
                Assert.False(control.FenagledEmployeeOnlyMapping);
                Assert.Contains("MED-PPO=MinCov" + family + "~MED-HDHP~NotSelfIns", Settings());
            }
        }

        [Fact]
        public void PayrollModeListsDeductionCodes()
        {
            var control = new AcaDynamicsMinimumCodeSetupControl2();
            control.SetConnectionInfo(Db.ConnectionString("TWO"));
            control.SetUsePayrollCodes(true);
            control.InitializeCoverages(true);
            var codes = Ui.Field<ComboBox>(control, "cbCodes").Items.Cast<CoverageInformation>().ToList();
            Assert.Equal(new[] { "MEDER", "VISION" }, codes.Select(c => c.Code));
            Assert.Equal(420m, codes[0].DefaultEmployerCost);
            Assert.Equal(0m, codes[1].DefaultEmployerCost);
            Assert.Equal(AcaFrequency.Semimonthly, codes[0].DefaultFrequency);
        }

        /// <summary>
        /// Although this plan is given the family category, the manager tests show that the first
        /// add of a code still enters it as SelfOnly.
        /// </summary>
        private static CoverageInformation Plan(string code)
        {
            return new CoverageInformation { Code = code, Category = CoverageCategory.SelfAndFamily };
        }

        /// <summary>
        /// Single throws when no entry or more than one entry matches, so each lookup also asserts
        /// that the code and category pair is unique.
        /// </summary>
        private static CoverageInfoEx Entry(CoverageManager manager, string code, CoverageCategory category)
        {
            return manager.ActiveCoverageInformationSortedABCByCode.Single(c => c.CoverageInfo.Code == code && c.CoverageInfo.Category == category);
        }

        [Fact]
        public void ManagerAddRulesGiveTiersInOrder()
        {
            var manager = new CoverageManager();
            manager.AddCoverageInfoToActiveCoverages(Plan("A"));
            // With no other plan to link to, the first code's only category is SelfOnly.
            Assert.Equal(CoverageCategory.SelfOnly, Entry(manager, "A", CoverageCategory.SelfOnly).CoverageInfo.Category);
            Assert.Equal(CoverageCategory.SelfOnly, Assert.Single(Entry(manager, "A", CoverageCategory.SelfOnly).AvailableCategories));
            // A clone that is not yet active still has options, while the active entry has none
            // left.
            Assert.True(manager.NoMoreOptionsLeft(Plan("A").Clone()) == false && manager.NoMoreOptionsLeft(Entry(manager, "A", CoverageCategory.SelfOnly).CoverageInfo));

            manager.AddCoverageInfoToActiveCoverages(Plan("B"));
            // With a second plan active, A's entry offers all four categories.
            Assert.Equal(4, Entry(manager, "A", CoverageCategory.SelfOnly).AvailableCategories.Count);
            Assert.Equal(CoverageCategory.SelfOnly, Entry(manager, "B", CoverageCategory.SelfOnly).CoverageInfo.Category);

            // B becomes a spouse tier linked to A; B added again takes the next free tier, then the last.
            var b = Entry(manager, "B", CoverageCategory.SelfOnly);
            b.CoverageInfo.Category = CoverageCategory.SelfAndSpouse;
            b.CoverageInfo.EmployeeOnlyGroupCoverage = Entry(manager, "A", CoverageCategory.SelfOnly).CoverageInfo;
            // A category and link change goes through UpdateCoverageInfoInActiveCoverages, which
            // leaves NeedToUpdateEEOnly set on the entry.
            manager.UpdateCoverageInfoInActiveCoverages(b);
            Assert.True(b.NeedToUpdateEEOnly);
            manager.AddCoverageInfoToActiveCoverages(b.CoverageInfo.Clone());
            Assert.Equal("A", Entry(manager, "B", CoverageCategory.SelfAndChildren).CoverageInfo.EmployeeOnlyGroupCoverage.Code);
            manager.AddCoverageInfoToActiveCoverages(b.CoverageInfo.Clone());
            Assert.NotNull(Entry(manager, "B", CoverageCategory.SelfAndFamily));
            // Once B's spouse, children and family tiers exist, NoMoreOptionsLeft(…, true) reports
            // B exhausted. The further add is then ignored and the count stays at 4: A plus three
            // B tiers.
            Assert.True(manager.NoMoreOptionsLeft(b.CoverageInfo, true));
            manager.AddCoverageInfoToActiveCoverages(b.CoverageInfo.Clone());
            Assert.Equal(4, manager.ActiveCoverageInformationSortedABCByCode.Count);
            Assert.Equal(CoverageCategory.SelfOnly, Assert.Single(Entry(manager, "A", CoverageCategory.SelfOnly).AvailableCategories));
        }

        [Fact]
        public void ManagerDeleteAndUpdateRules()
        {
            var manager = new CoverageManager();
            manager.AddCoverageInfoToActiveCoverages(Plan("A"));
            manager.AddCoverageInfoToActiveCoverages(Plan("B"));
            var a = Entry(manager, "A", CoverageCategory.SelfOnly);
            var b = Entry(manager, "B", CoverageCategory.SelfOnly);
            b.CoverageInfo.Category = CoverageCategory.SelfAndSpouse;
            b.CoverageInfo.EmployeeOnlyGroupCoverage = a.CoverageInfo;
            manager.UpdateCoverageInfoInActiveCoverages(b);

            // An employee-only plan that another plan links to stays.
            Assert.False(manager.DeleteCoverageInforFromActiveCoverages(a.CoverageInfo));
            // The refused delete leaves both entries in place.
            Assert.Equal(2, manager.ActiveCoverageInformationSortedABCByCode.Count);

            // Back to employee only: the lone employee-only plan is offered every tier again.
            b.CoverageInfo.Category = CoverageCategory.SelfOnly;
            manager.UpdateCoverageInfoInActiveCoverages(b);
            // With B back at SelfOnly, both plans count as employee-only.
            Assert.Equal(2, manager.ActiveEmployeeOnlyCoverageInfos.Count);

            // B, now unlinked, deletes, and A, alone again, offers only SelfOnly. A code that was
            // never added reports false.
            Assert.True(manager.DeleteCoverageInforFromActiveCoverages(b.CoverageInfo));
            Assert.Equal(CoverageCategory.SelfOnly, Assert.Single(Entry(manager, "A", CoverageCategory.SelfOnly).AvailableCategories));
            Assert.False(manager.DeleteCoverageInforFromActiveCoverages(Plan("Z")));
        }

        [Fact]
        public void CoverageInformationRules()
        {
            var employeeOnly = new CoverageInformation { Code = "A", Category = CoverageCategory.Medical, DefaultEmployeeCost = 120m, DefaultFrequency = AcaFrequency.Biweekly };
            var spouse = new CoverageInformation { Code = "B", Category = CoverageCategory.MinimumEssentialSpouse };
            // Each pair of names shares one value, so either name reaches the same category.
            Assert.Equal(CoverageCategory.SelfOnly, CoverageCategory.MinimumEssential);
            Assert.Equal(CoverageCategory.Employee, CoverageCategory.Medical);
            Assert.Equal(CoverageCategory.SelfAndFamily, CoverageCategory.MinimumEssentialFamily);
            Assert.Equal("Employee + Spouse", Syvetix.GSUtils.Conversions.EnumToString(CoverageCategory.MinimumEssentialSpouse));
            Assert.Equal((AcaFrequency)3, AcaFrequency.Semimonthly);
            // A 120 biweekly cost becomes 120 × 26 / 12 = 260 a month.
            Assert.Equal(260m, employeeOnly.MonthlyDefaultEmployeeCostFromGP);
            Assert.True(employeeOnly.IsValidSetup);
            // A spouse tier with no employee-only link is not a valid setup.
            Assert.False(spouse.IsValidSetup);
            // Equality goes by code and category only, so the costs and frequency set above do not
            // matter.
            Assert.Equal(employeeOnly, new CoverageInformation { Code = "A", Category = CoverageCategory.SelfOnly });
            Assert.NotEqual(employeeOnly, new CoverageInformation { Code = "A", Category = CoverageCategory.SelfAndSpouse });

            // The link is pointed at the very employee-only entry of the set.
            spouse.EmployeeOnlyGroupCoverage = employeeOnly.Clone();
            spouse.MapThisCoverageToAssociatedCoverages(new[] { employeeOnly, spouse });
            Assert.Same(employeeOnly, spouse.EmployeeOnlyGroupCoverage);
            // An employee-only plan maps to itself.
            employeeOnly.MapThisCoverageToAssociatedCoverages(new[] { employeeOnly });
            Assert.Same(employeeOnly, employeeOnly.EmployeeOnlyGroupCoverage);
            // With no employee-only entry in the set, the link becomes null.
            spouse.MapThisCoverageToAssociatedCoverages(new[] { spouse });
            Assert.Null(spouse.EmployeeOnlyGroupCoverage);
        }
    }
}
