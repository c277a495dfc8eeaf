/*
 * Covers the measurement group and aggregate group screens against the TWO and DYNAMICS databases.
 * The measurement group test hosts the brief control and answers its create and edit dialogs from
 * Ui.OnOpen handlers. It follows the covered-employee sentence in the control's label after each
 * step. The membership test checks the class, union and state rule with no database. The aggregate
 * test saves a group as one login and reopens the control as another. It then reads the DYNAMICS
 * tables directly to check what saving wrote.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.Controls;
using Xunit;

namespace Syvetix.Tests
{
    public class GroupTests
    {
        /// <summary>
        /// Returns the whole label sentence, so each assertion checks the covered count and the
        /// total together.
        /// </summary>
        private static string Count(AcaDynamicsMeasurementGroupBriefControl control)
        {
            return Ui.Field<Label>(control, "lblEEsCoveredByMeasurementGroup").Text;
        }

        [Fact]
        public void MeasurementGroupsAreCreatedEditedAndCounted()
        {
            // Group values are cleared, then the groups, so the control starts with no groups and
            // shows 0 of 5.
            Db.Exec("TWO", "DELETE FROM GS_AcaMeasurementGroupValues");
            Db.Exec("TWO", "DELETE FROM GS_AcaMeasurementGroups");
            var control = new AcaDynamicsMeasurementGroupBriefControl(Db.Server, "TWO", Db.User, Db.Password, AcaDynamicsApp.TFC);
            using (Ui.Host(control))
            {
                Assert.Equal("0 employees of 5 are currently covered by a measurement group", Count(control));
                // The create link's private handler opens AcaMeasurementGroupCreateEdit. OnOpen's
                // timer hands the dialog to the lambda, which fills it in and presses OK while the
                // handler is still running.
                Ui.OnOpen(() => Ui.Invoke(control, "bCreateMeasurementGroup_LinkClicked", null, null), form =>
                {
                    var create = (AcaMeasurementGroupCreateEdit)form;
                    Assert.False(create.AllPossibleGroupsHaveBeenSet);
                    Assert.Equal(new[] { "FULL", "PART" }, create.clbClasses.Items.Cast<string>());
                    Assert.Equal(new[] { "None", "TEAM" }, create.clbUnions.Items.Cast<string>());
                    Assert.Equal(new[] { "ND", "WA" }, create.clbStates.Items.Cast<string>());
                    create.tbName.Text = "Full-time North Dakota";
                    // The first choice is FULL with both unions and ND, which covers 2 of the 5
                    // employees.
                    create.clbClasses.SetItemChecked(0, true);
                    create.clbUnions.SetItemChecked(0, true);
                    create.clbUnions.SetItemChecked(1, true);
                    create.clbStates.SetItemChecked(0, true);
                    create.bOK.PerformClick();
                });
                Assert.Equal("2 employees of 5 are currently covered by a measurement group", Count(control));
                Assert.Equal("Full-time North Dakota", Assert.Single(control.MeasurementGroups).GroupName);

                var grid = Ui.Field<DataGridView>(control, "dgvMeasurementGroups");
                Assert.Equal("Edit", grid[1, 0].FormattedValue);
                // Column 1 of row 0 is the Edit link. Ui.Click raises the grid's mouse events 10
                // pixels into that cell, which opens the edit dialog.
                var editCell = grid.GetCellDisplayRectangle(1, 0, false);
                Ui.OnOpen(() => Ui.Click(grid, new System.Drawing.Point(editCell.X + 10, editCell.Y + editCell.Height / 2)), form =>
                {
                    var edit = (AcaMeasurementGroupCreateEdit)form;
                    // The edit dialog reloads the saved checks, so only FULL is checked.
                    Assert.Equal(new[] { "FULL" }, edit.clbClasses.CheckedItems.Cast<string>());
                    edit.clbClasses.SetItemChecked(1, true);
                    edit.clbStates.SetItemChecked(1, true);
                    edit.bOK.PerformClick();
                });
                // Adding PART and WA covers all five employees and leaves no class, union and
                // state combination outside a group. A further create therefore shows the "all
                // possible groups" message instead of the dialog.
                Assert.Equal("5 employees of 5 are currently covered by a measurement group", Count(control));
                Assert.Equal(new[] { "Cannot Create New Measurement Group: All possible measurement definition groups have been defined. Please edit/delete other groups if you would like to make a new measurement group" },
                    Ui.Messages(() => Ui.Invoke(control, "bCreateMeasurementGroup_LinkClicked", null, null)));
            }
        }

        [Fact]
        public void MeasurementGroupMembershipNeedsClassUnionAndState()
        {
            var group = new DynamicsAcaMeasurementGroup { GroupName = "G" };
            group.EmployeeClasses.Add("FULL");
            group.UnionCodes.Add("None");
            group.WorkStates.Add("ND");
            Assert.True(group.IsGroupMember("full ", "None", "ND"));
            Assert.False(group.IsGroupMember("PART", "None", "ND"));
            Assert.False(group.IsGroupMember("FULL", "TEAM", "ND"));
            Assert.False(group.IsGroupMember("FULL", "None", "WA"));
            Assert.False(new DynamicsAcaMeasurementGroup().IsGroupMember("FULL", "None", "ND"));
        }

        /// <summary>
        /// Finds one company's checkbox by ID in the private flpCustomCheckListBox panel; Single
        /// throws if the ID is absent.
        /// </summary>
        private static AggregateGroupEditControl.CustomCheckboxControl Company(AggregateGroupEditControl control, string id)
        {
            return Ui.Field<FlowLayoutPanel>(control, "flpCustomCheckListBox").Controls.Cast<AggregateGroupEditControl.CustomCheckboxControl>().Single(c => c.Company.Company.ID == id);
        }

        [Fact]
        public void AggregateGroupsAreCreatedCheckedSavedAndRemoved()
        {
            // Aggregate groups are stored in DYNAMICS, not in the company database. Their company
            // rows are cleared before the groups.
            Db.Exec("DYNAMICS", "DELETE FROM GS_AcaAggGroupCompanies");
            Db.Exec("DYNAMICS", "DELETE FROM GS_AcaAggGroups");
            // The first session logs in as gpreader, and for that login THREE is marked as lacking
            // permissions.
            var control = new AggregateGroupEditControl(Db.ConnectionString("TWO", "gpreader", "Reader#1"));
            control.CheckSaveEnabledStatus += (s, e) => { };
            using (Ui.Host(control))
            {
                // Each checkbox reads company name and ID, plus a permission note when the login
                // lacks access.
                Assert.Equal("Contoso, Ltd. - FOUR", Company(control, "FOUR").Text);
                Assert.Equal("Northwind Traders - THREE - You lack appropriate permissions for this Company", Company(control, "THREE").Text);
                Assert.Equal("123456789", Company(control, "TWO").Company.Company.EIN);

                Ui.Field<TextBox>(control, "tbAggregateGroupName").Text = "Fabrikam Group";
                Ui.Field<Button>(control, "bNewGroup").PerformClick();
                // Once a group is started, THREE is disabled for this login.
                Assert.False(Company(control, "THREE").Enabled);
                // FOUR has no EIN, so checking it shows this message and leaves it unchecked.
                Assert.Equal(new[] { "No EIN Found: The company you selected to include in this Aggregated ALE Group does not have an EIN set up and it must be added before you may include them in an Aggregated ALE Group." },
                    Ui.Messages(() => Company(control, "FOUR").Checked = true));
                Assert.False(Company(control, "FOUR").Checked);
                Company(control, "TWO").Checked = true;
                // A checked company's text gains the group name in parentheses.
                Assert.Equal("Fabrikam, Inc. - TWO (Fabrikam Group)", Company(control, "TWO").Text);
                control.SaveAggregateGroups();
            }

            // The second session uses the default login, for which THREE is enabled.
            control = new AggregateGroupEditControl(Db.ConnectionString("TWO"));
            control.CheckSaveEnabledStatus += (s, e) => { };
            using (Ui.Host(control))
            {
                var group = Assert.Single(control.GetAllSetUpAggregateGroups());
                Assert.Equal("Fabrikam Group", group.Name);
                Assert.Equal(new[] { "TWO" }, group.CompaniesInGroup.Select(c => c.ID));
                Assert.True(Company(control, "TWO").Checked);
                Assert.True(Company(control, "THREE").Enabled);

                var selectAll = Ui.Field<LinkLabel>(control, "llSelectAll");
                // The first select-all shows one message and checks what it can: THREE but not
                // FOUR, the company without an EIN. A second click clears every box, TWO included.
                Assert.Single(Ui.Messages(() => Ui.Invoke(control, "llSelectAll_LinkClicked", selectAll, null)));
                Assert.True(Company(control, "THREE").Checked);
                Assert.False(Company(control, "FOUR").Checked);
                Ui.Invoke(control, "llSelectAll_LinkClicked", selectAll, null);
                Assert.False(Company(control, "TWO").Checked);

                Ui.Field<TextBox>(control, "tbAggregateGroupName").Text = "Second Group";
                Ui.Field<Button>(control, "bNewGroup").PerformClick();
                var groups = Ui.Field<ComboBox>(control, "cbAggregateGroups");
                groups.SelectedIndex = groups.FindString("Fabrikam Group");
                // Removing the first group raises a box that Messages closes. That leaves Second
                // Group, which has no companies checked, so saving writes one group row and no
                // company rows.
                Ui.Messages(() => Ui.Field<Button>(control, "bRemoveGroup").PerformClick());
                Assert.Equal(new[] { "Second Group" }, groups.Items.Cast<object>().Select(g => g.ToString()));
                control.SaveAggregateGroups();
            }
            Assert.Equal("Second Group", Db.Scalar("DYNAMICS", "SELECT MAX(Name) FROM GS_AcaAggGroups"));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("DYNAMICS", "SELECT COUNT(*) FROM GS_AcaAggGroups")));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("DYNAMICS", "SELECT COUNT(*) FROM GS_AcaAggGroupCompanies")));
        }
    }
}
