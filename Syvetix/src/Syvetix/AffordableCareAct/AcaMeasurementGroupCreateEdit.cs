/*
 * Shows a fixed-size dialog for one measurement group. The constructor keeps the connection
 * details, lays out the controls and calls LoadChoices, so the database is read before the form is
 * shown. LoadChoices reads every active employee's class, union and work state and every known
 * state, and fills three checklists from them. It also works out whether other stored groups
 * already cover every combination. OK checks the name, copies the checked items into the group,
 * saves it over a new connection and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.GSUtils;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// Creates a measurement group, or edits the one handed in: its name and the employee classes,
    /// union codes and work states of its members, taken from the company's employees and
    /// locations. OK saves it.
    /// </summary>
    public class AcaMeasurementGroupCreateEdit : Form
    {
        /// <summary>
        /// Returns one row per active employee per company-view row, since the join on 1 = 1 pairs
        /// every employee with every row of GSCompanyView. A blank class or union becomes "None",
        /// the form IsGroupMember compares against. The work state is the state of the employee's
        /// location, or the company's state when the employee has no matching location.
        /// </summary>
        private const string ActiveEmployeeValuesSql = @"select case WHEN LEN(RTRIM(ee.EMPLCLAS)) = 0 then 'None' else ee.EMPLCLAS end as EmployeeClass,
            case WHEN LEN(RTRIM(ee.UNIONCD)) = 0 then 'None' else ee.UNIONCD end as UnionCode,
            ISNULL(sy.STATE, gs.STATE) as WorkState
            from UPR00100 ee JOIN GSCompanyView gs on 1 = 1 LEFT JOIN SY00600 sy on sy.LOCATNID = ee.LOCATNID
            WHERE ee.INACTIVE = 0";

        /// <summary>
        /// Kept so that LoadChoices and the OK handler can each open their own connection.
        /// </summary>
        private readonly string server, catalog, user, password;
        /// <summary>
        /// Never null: a new group is made when none is handed in, and the OK handler writes the
        /// checked values into this very object.
        /// </summary>
        private readonly DynamicsAcaMeasurementGroup group;
        public Label lblName = new Label { Text = "Group name:", AutoSize = true, Location = new Point(12, 15) };
        public TextBox tbName = new TextBox { Location = new Point(100, 12), Width = 300 };
        public CheckedListBox clbClasses = new CheckedListBox { Location = new Point(12, 62), Size = new Size(125, 200), CheckOnClick = true };
        public CheckedListBox clbUnions = new CheckedListBox { Location = new Point(145, 62), Size = new Size(125, 200), CheckOnClick = true };
        public CheckedListBox clbStates = new CheckedListBox { Location = new Point(278, 62), Size = new Size(125, 200), CheckOnClick = true };
        public Button bOK = new Button { Text = "OK", Location = new Point(247, 272) };
        public Button bCancel = new Button { Text = "Cancel", Location = new Point(328, 272), DialogResult = DialogResult.Cancel };

        /// <summary>
        /// True when every combination of class, union and work state of the company's active
        /// employees already falls in a group.
        /// </summary>
        public bool AllPossibleGroupsHaveBeenSet { get; private set; }

        /// <summary>
        /// The create form: there is no group to edit, so a new one is made and saved on OK.
        /// </summary>
        public AcaMeasurementGroupCreateEdit(string server, string catalog, string user, string password, AcaDynamicsApp AcaApp = AcaDynamicsApp.DPI)
            : this(null, server, catalog, user, password, AcaApp)
        {
        }

        public AcaMeasurementGroupCreateEdit(DynamicsAcaMeasurementGroup group, string server, string catalog, string user, string password, AcaDynamicsApp AcaApp = AcaDynamicsApp.DPI)
        {
            this.server = server;
            this.catalog = catalog;
            this.user = user;
            this.password = password;
            // A new group has GroupID 0, so its Save inserts a row rather than updating one.
            this.group = group ?? new DynamicsAcaMeasurementGroup();
            // Checks the parameter, not the field, because the field is never null.
            Text = group == null ? "Create Measurement Group" : "Edit Measurement Group";
            Icon = AcaApp == AcaDynamicsApp.TFC ? Properties.Resources.TFC : Properties.Resources.DPI_Icon;
            ClientSize = new Size(415, 307);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // Escape presses bCancel, which closes the form because its DialogResult is Cancel.
            // bOK has no DialogResult of its own, so the form stays open until its handler sets
            // one.
            CancelButton = bCancel;
            Controls.AddRange(new Control[] { lblName, tbName, clbClasses, clbUnions, clbStates, bOK, bCancel,
                new Label { Text = "Employee Classes", AutoSize = true, Location = new Point(12, 44) },
                new Label { Text = "Union Codes", AutoSize = true, Location = new Point(145, 44) },
                new Label { Text = "Work States", AutoSize = true, Location = new Point(278, 44) } });
            bOK.Click += bOK_Click;
            tbName.Text = this.group.GroupName;
            LoadChoices();
        }

        /// <summary>
        /// Runs from the constructor, so any query error surfaces as an exception from the
        /// constructor.
        /// </summary>
        private void LoadChoices()
        {
            var combinations = new List<string[]>();
            var states = new SortedSet<string>();
            using (SqlConnection conn = GreatPlains.GetSqlConnection(server, catalog, user, password))
            {
                using (var cmd = new SqlCommand(ActiveEmployeeValuesSql, conn))
                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each combination is kept whole, not only its parts, because the coverage
                        // test below must match class, union and state together.
                        combinations.Add(new[] { reader.GetString("EmployeeClass"), reader.GetString("UnionCode"), reader.GetString("WorkState") });
                    }
                }
                // The state list comes from all locations and the company rather than from
                // employees. This lets a state be chosen before any active employee works there.
                // UNION already removes duplicate states.
                using (var cmd = new SqlCommand("SELECT DISTINCT STATE FROM SY00600 UNION SELECT STATE FROM GSCompanyView", conn))
                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        states.Add(reader.GetString("STATE"));
                    }
                }
                // Loads the other groups with their values. Leaving out this group's own ID keeps
                // its current values from counting toward the coverage test.
                var others = DynamicsAcaMeasurementGroup.GetDynamicsAcaMeasurementGroups(true, false, null, conn).Where(g => g.GroupID != group.GroupID).ToList();
                // With no other groups, the result is false even if there are no employees. With
                // one other group and no active employees, All over an empty list gives true.
                // Otherwise every combination must fall in some other group. For example, the
                // combination ("FT", "None", "TX") needs a group holding all three values.
                AllPossibleGroupsHaveBeenSet = others.Count > 0 && combinations.All(c => others.Any(g => g.IsGroupMember(c[0], c[1], c[2])));
            }
            Fill(clbClasses, combinations.Select(c => c[0]), group.EmployeeClasses);
            Fill(clbUnions, combinations.Select(c => c[1]), group.UnionCodes);
            // Blank state codes are dropped from the list.
            Fill(clbStates, states.Where(s => s.Length > 0), group.WorkStates);
        }

        /// <summary>
        /// Stored values that no employee has any more still appear, already checked, so saving
        /// does not silently drop them. Duplicates are merged without regard to case, and the first
        /// spelling met is kept, so the employee data's spelling wins over the stored one. For
        /// example, if employees show "FT" and the group holds "ft", one item "FT" is listed and
        /// checked.
        /// </summary>
        private static void Fill(CheckedListBox box, IEnumerable<string> choices, List<string> chosen)
        {
            foreach (string choice in choices.Concat(chosen).Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(c => c))
            {
                box.Items.Add(choice, chosen.Contains(choice, StringComparer.OrdinalIgnoreCase));
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name leaves the form open and saves nothing.
            if (tbName.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Please enter a name for the measurement group.", Text);
                return;
            }
            group.GroupName = tbName.Text.Trim();
            // The lists are replaced, not changed in place, and hold only what is checked now.
            group.EmployeeClasses = clbClasses.CheckedItems.Cast<string>().ToList();
            group.UnionCodes = clbUnions.CheckedItems.Cast<string>().ToList();
            group.WorkStates = clbStates.CheckedItems.Cast<string>().ToList();
            using (SqlConnection conn = GreatPlains.GetSqlConnection(server, catalog, user, password))
            {
                // For a new group, Save assigns GroupID here.
                group.Save(conn);
            }
            // Setting DialogResult on a form shown as a dialog closes it and reports OK. It is set
            // only after Save returns.
            DialogResult = DialogResult.OK;
        }
    }
}
