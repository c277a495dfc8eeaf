/*
 * Lets a user define aggregate groups of payroll companies in a WinForms control and save them to
 * the system database. On construction, AggregateGroupControlManager opens a SQL connection, reads
 * the companies with their federal EIN and access status, loads the stored groups, and builds one
 * CompanyToAggGroupMapping per company. The control shows the groups in a combo box and one
 * CustomCheckboxControl per mapping. Checking a box writes the selected group's name into the
 * shared mapping, so membership survives switching groups and rebuilding the panel. Saving turns
 * the mappings back into each group's company list and stores current and removed groups through
 * DynamicsAcaAggregateGroup.
 */
using Syvetix.AffordableCareAct;
using Syvetix.GSUtils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.Controls
{
	public class AggregateGroupEditControl : UserControl
	{
        /// <summary>
        /// Owns the connection, the group list and the company mappings that every checkbox and
        /// save works on.
        /// </summary>
        AggregateGroupControlManager ControlManager;
        string SqlConnectionString;
        /// <summary>
        /// True only when at least one group was loaded from the database; SaveShouldBeEnabled uses
        /// it to tell "nothing to save" from "all groups were deleted".
        /// </summary>
        public bool AggGroupExistedOnInit;
		public AggregateGroupEditControl(string sqlConnectionString)
		{
			InitializeComponent();
            
            // The manager loads everything in its constructor, so the combo box can be filled
            // right after.
            ControlManager = new AggregateGroupControlManager(sqlConnectionString);
            cbAggregateGroups.Items.AddRange(ControlManager.GetAggegrateGroupDataSource().ToArray());
            if (cbAggregateGroups.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which already rebuilds the
                // checkbox panel for the first group.
                cbAggregateGroups.SelectedIndex = 0;
                AggGroupExistedOnInit = true;
            }

            // Still needed when no group exists: no selection event fires then, and the panel must
            // list all companies unchecked and enabled.
            ResetCheckBoxFlowPanel();
            
		}

        public bool SaveShouldBeEnabled
        {
            get 
            { 
                // Parsed as (!AggGroupExistedOnInit && Count == 0) ? false : true, so it is false
                // only when no group existed at load and none exists now. With groups at load and
                // all of them deleted it stays true, so the deletions can be saved.
                return !AggGroupExistedOnInit && cbAggregateGroups.Items.Count == 0 ? false : true;
            }
        }

        public List<DynamicsAcaAggregateGroup> GetAllSetUpAggregateGroups()
        {
            // Returns the manager's live list, not a copy, so callers see later adds and removals.
            return ControlManager.ACAAggregateGroups;
        }

        public void UpdateAggGroupCompanyList(List<DynamicsAcaAggregateGroup> acaAggregateGroups)
        {
            ControlManager.UpdateAggGroupCompanyListBasedOnCheckedCompanies(acaAggregateGroups);
        }

        public void SaveAggregateGroups()
        {
            // The combo box items are the objects taken from the manager's list, so this passes
            // the same group instances back to it.
            var allAggregateGroups = new List<DynamicsAcaAggregateGroup>();
            foreach (var item in cbAggregateGroups.Items)
            {
                allAggregateGroups.Add(item as DynamicsAcaAggregateGroup);
            }
            ControlManager.saveAggregateGroups(allAggregateGroups);
        }

        private void ResetCheckBoxFlowPanel()
        {
            // Disposing a child control removes it from its parent's collection, so the list is
            // snapshotted with ToList first to avoid changing the collection while iterating it.
            flpCustomCheckListBox.Controls.Cast<Control>().ToList().ForEach(old => old.Dispose());
            flpCustomCheckListBox.Controls.Clear();
            // The mapping objects are shared across rebuilds; only the checkboxes are new, and
            // each reads its state from its mapping for the newly selected group.
            foreach (var company in ControlManager.GetCompanyToAggregateGroupMapping().ToArray())
            {
                var checkbox = new CustomCheckboxControl(company, cbAggregateGroups);
                checkbox.Width = flpCustomCheckListBox.Width - 30;
                // The handler is attached after the constructor has set CheckState, so the initial
                // state does not rewrite the mapping.
                checkbox.CheckedChanged += customCheckbox_CheckedChanged;
                flpCustomCheckListBox.Controls.Add(checkbox);
            }
            // An empty combo box disables the define group box, so its checkboxes and the
            // check-all link cannot be used without a selected group.
            HandleDefineAggGroupBoxEnabledStatus();
        }

        private void HandleDefineAggGroupBoxEnabledStatus()
        {
            if (cbAggregateGroups.Items.Count > 0)
            {
                gbDefineAggregateGroup.Enabled = true;
            }
            else
            {
                gbDefineAggregateGroup.Enabled = false;
            }
        }

        private void customCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            ((CustomCheckboxControl)sender).UpdateCompany(cbAggregateGroups.SelectedItem.ToString());
        }

        private void bNewGroup_Click(object sender, EventArgs e)
        {
            // An empty name is ignored silently; a duplicate name is handled by the manager.
            if (tbAggregateGroupName.TextLength == 0)
            {
                return;
            }
            ControlManager.CreateNewAggregateGroup(tbAggregateGroupName.Text);
            cbAggregateGroups.Items.Clear();
            // Reloaded from the manager so the new group appears; the combo box is sorted, so its
            // position follows its text.
            cbAggregateGroups.Items.AddRange(ControlManager.GetAggegrateGroupDataSource().ToArray());
            // FindString picks the first item whose text starts with the entered name, ignoring
            // case; after a rejected duplicate it selects the existing group.
            cbAggregateGroups.SelectedIndex = cbAggregateGroups.FindString(tbAggregateGroupName.Text);
            lblNewAggGroupName.Visible = true;
            tbAggregateGroupName.Text = string.Empty;
            CheckSaveEnabledStatus(sender, e);
            flpCustomCheckListBox.Focus();
        }

        private void bRemoveGroup_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(string.Format("Are you sure you want to delete {0} as an Aggregate Group?\u00A0All companies currently setup as members will be removed from this aggregate group.", cbAggregateGroups.SelectedItem.ToString()), "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // Unchecking raises CheckedChanged for each box, which clears the mapping's group
            // name, so these companies become free for other groups before the group disappears.
            foreach (var customCheckbox in flpCustomCheckListBox.Controls)
            {
                if (((CustomCheckboxControl)customCheckbox).CheckState == CheckState.Checked)
                {
                    ((CustomCheckboxControl)customCheckbox).CheckState = CheckState.Unchecked;
                }
            }
            if (cbAggregateGroups.Items.Count > 0)
            {
                // Removal matches by name, using the selected item's text.
                ControlManager.RemoveCurrentAggregateGroup(cbAggregateGroups.SelectedItem.ToString());
                cbAggregateGroups.Items.Clear();
                cbAggregateGroups.Items.AddRange(ControlManager.GetAggegrateGroupDataSource().ToArray());
                HandleDefineAggGroupBoxEnabledStatus();
                if (cbAggregateGroups.Items.Count > 0)
                {
                    cbAggregateGroups.SelectedIndex = 0;
                }
                // Raised so the host can re-read SaveShouldBeEnabled after the group count
                // changed.
                CheckSaveEnabledStatus(sender, e);
            }
        }

        private void tbAggregateGroupName_Click(object sender, EventArgs e)
        {
            // lblNewAggGroupName lies over the text box as a hint; hiding it exposes the box for
            // typing.
            lblNewAggGroupName.Visible = false;
            tbAggregateGroupName.Focus();
        }

        private void tbAggregateGroupName_TextChanged(object sender, EventArgs e)
        {
            // The hint comes back whenever the box is emptied.
            lblNewAggGroupName.Visible = string.IsNullOrEmpty(tbAggregateGroupName.Text);
        }

        private void lblNewAggGroupName_Click(object sender, EventArgs e)
        {
            lblNewAggGroupName.Visible = false;
            tbAggregateGroupName.Focus();
        }

        private void cbAggregateGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching groups rebuilds every checkbox, since enabled and checked state depend on
            // which group is selected.
            ResetCheckBoxFlowPanel();
            flpCustomCheckListBox.Focus();
        }

        private void llSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link text holds the toggle state; each pass flips it.
            if (llSelectAll.Text == "Check All")
            {
                foreach (var checkbox in flpCustomCheckListBox.Controls)
                {
                    // Disabled boxes belong to other groups or to companies without access and are
                    // left as they are. Each change runs the CheckedChanged handler, so every
                    // checked company without an EIN shows its own message and is unchecked again.
                    if (((CheckBox)checkbox).Enabled)
                    {
                        ((CheckBox)checkbox).CheckState = CheckState.Checked;
                    }
                }
                llSelectAll.Text = "Uncheck All";
            }
            else if (llSelectAll.Text == "Uncheck All")
            {
                foreach (var checkbox in flpCustomCheckListBox.Controls)
                {
                    if (((CheckBox)checkbox).Enabled)
                    {
                        ((CheckBox)checkbox).CheckState = CheckState.Unchecked;
                    }
                }
                llSelectAll.Text = "Check All";
            }

        }

        public delegate void ControlItemsChanges(object sender, EventArgs args);

        /// <summary>
        /// Raised after a group is added or removed.
        /// </summary>
        public event ControlItemsChanges CheckSaveEnabledStatus;

        public class CustomCheckboxControl : CheckBox
        {
            public CompanyToAggGroupMapping Company;
            public CustomCheckboxControl(CompanyToAggGroupMapping company, ComboBox AggregateGroupComboBox)
            {
                Company = company;
                Text = Company.ToString();
                if(AggregateGroupComboBox.Items.Count > 0)
                {
                    // Disabled when the company is in another group or cannot be read, which keeps
                    // a company in at most one group.
                    Enabled = Company.shouldBeEnabled(AggregateGroupComboBox.SelectedItem.ToString());
                    CheckState = Company.shouldBeChecked(AggregateGroupComboBox.SelectedItem.ToString()) ? CheckState.Checked : CheckState.Unchecked;
                }
                else
                {
                    // With no group to compare against, every company is shown free and unchecked.
                    Enabled = true;
                    CheckState = CheckState.Unchecked;
                }
            }

            internal void UpdateCompany(string CurrentlySelectedAggregateGroup)
            {
                // Cleared first, so an uncheck leaves the company unassigned.
                Company.AggregateGroupName = null;
                if (CheckState == CheckState.Checked)
                {
                    if (string.IsNullOrEmpty(Company.Company.EIN))
                    {
                        MessageBox.Show("The company you selected to include in this Aggregated ALE Group does not have an EIN set up and it must be added before you may include them in an Aggregated ALE Group.", "No EIN Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Setting Unchecked raises CheckedChanged again, which re-enters this
                        // method, clears the name and refreshes Text; the return then skips a
                        // second refresh.
                        CheckState = CheckState.Unchecked;
                        return;
                    }
                    else
                    {
                        Company.AggregateGroupName = CurrentlySelectedAggregateGroup;
                    }
                }
                // Refreshes the label so it shows the group name in brackets, or none.
                Text = Company.ToString();
            }
        }

        public class AggregateGroupControlManager
        {
            private List<AcaAggregateGroup.Company> AllCompanies;
            private string sysDB;
            internal SqlConnection con;
            public List<DynamicsAcaAggregateGroup> ACAAggregateGroups;
            /// <summary>
            /// Loaded by a second call and never edited, so saving can find groups that existed at
            /// load but are no longer in ACAAggregateGroups.
            /// </summary>
            List<DynamicsAcaAggregateGroup> AggregateGroupsOnLoad;

            public AggregateGroupControlManager(string sqlConnectionString)
            {
                con = new SqlConnection(sqlConnectionString);
                // Every later query names this system database explicitly, so the connection's own
                // database does not matter.
                sysDB = GreatPlains.GetSystemDB(con.Database, con);
                GetAllCompanies(con, sysDB);
                ACAAggregateGroups = DynamicsAcaAggregateGroup.GetDynamicsAcaAggregateGroups(sysDB, con);
                AggregateGroupsOnLoad = DynamicsAcaAggregateGroup.GetDynamicsAcaAggregateGroups(sysDB, con);
                CreateCompanyToAggregateGroupMappings();
            }


            private List<CompanyToAggGroupMapping> CompanyToAggGroupMappings = new List<CompanyToAggGroupMapping>();
            /// <summary>
            /// Companies already stored in a group are mapped first, with that group's name. Every
            /// other company from AllCompanies is then added unassigned, matched by ID. The list is
            /// then ordered by company name.
            /// </summary>
            private void CreateCompanyToAggregateGroupMappings()
            {
                foreach (var aggGroup in ACAAggregateGroups)
                {
                    foreach (var company in aggGroup.CompaniesInGroup)
                    {
                        CompanyToAggGroupMappings.Add(new CompanyToAggGroupMapping(company, aggGroup.Name));
                    }
                }
                foreach (var company in AllCompanies)
                {
                    if (!CompanyToAggGroupMappings.Exists(c => c.Company.ID == company.ID))
                    {
                        CompanyToAggGroupMappings.Add(new CompanyToAggGroupMapping(company));
                    }
                }
                CompanyToAggGroupMappings.Sort();
            }

            private static string QuoteIdentifier(string name)
            {
                // Wraps a database name in brackets for use in the query text, doubling any ']'
                // inside; for example "AB]C" becomes "[AB]]C]", and null becomes "[]".
                return "[" + (name ?? string.Empty).Trim().Replace("]", "]]") + "]";
            }

            private void GetAllCompanies(SqlConnection con, string sysDB)
            {
                AllCompanies = new List<AcaAggregateGroup.Company>();
                //Query with a join on with the system DB table(DYNAMICS.dbo.SY01500 prior to 2012) and the master databases.
                //This will filter out duplicate interids that are lingering in the system database/available companies table.
                string query = string.Format("SELECT CMPNYNAM, INTERID " +
                    "FROM {0}..SY01500 c " +
                    "JOIN master.dbo.sysdatabases d " +
                    "on d.name = c.INTERID",
                    QuoteIdentifier(sysDB));
                using (var command = new SqlCommand(query, con))
                {
                    if (con.State != ConnectionState.Open)
                    {
                        // The connection is opened here and left open for the later group queries
                        // and the save.
                        con.Open();
                    }
                    // The reader is disposed before the next query, because a connection without
                    // multiple active result sets allows only one open reader.
                    using (var reader = (GSSqlDataReader)command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var com = new AcaAggregateGroup.Company();
                            com.Name = reader.GetString("CMPNYNAM");
                            com.ID = reader.GetString("INTERID");
                            AllCompanies.Add(com);
                        }
                    }
                    foreach (var company in AllCompanies)
                    {
                        // The same command is reused, with its text pointed at each company's own
                        // database.
                        command.CommandText = string.Format("SELECT EPRIDNBR FROM {0}..UPR40100 WHERE FUTASUTA = 'FED' ", QuoteIdentifier(company.ID));
                        try
                        {
                            using (var reader = (GSSqlDataReader)command.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    // Only the first row is read; with no row the EIN stays unset,
                                    // and UpdateCompany then refuses to add that company to a
                                    // group.
                                    company.EIN = reader.GetString("EPRIDNBR");
                                }
                            }
                        }
                        catch (SqlException)//This will catch if the user does not have access to the company UPR table
                        {
                            // The company is then shown disabled with a permissions note in its
                            // label.
                            company.UserHasDBPermissions = false;
                        }
                    }
                }
            }

            public void saveAggregateGroups(List<DynamicsAcaAggregateGroup> acaAggregateGroupsFromControlsDropDownList)
            {
                // Group company lists are rebuilt from the mappings before saving, since
                // checkboxes only change the mappings.
                UpdateAggGroupCompanyListBasedOnCheckedCompanies(acaAggregateGroupsFromControlsDropDownList);
                var AggIdsToCheck = new HashSet<int>(ACAAggregateGroups.Select(agg => agg.AggGroupID));
                // Example: groups with IDs 1, 2 and 3 were loaded and 2 was removed; IDs still
                // present are 1 and 3, so only group 2 is passed as deleted.
                var deletedAggregateGroups = AggregateGroupsOnLoad.Where(agg => !AggIdsToCheck.Contains(agg.AggGroupID)).ToList();
                DynamicsAcaAggregateGroup.SaveDynamicsAcaAggregateGroups(ACAAggregateGroups, deletedAggregateGroups, con);
            }

            public void UpdateAggGroupCompanyListBasedOnCheckedCompanies(List<DynamicsAcaAggregateGroup> acaAggregateGroups)
            {
                foreach (var ACAAggregateGroup in acaAggregateGroups)
                {
                    // Cleared and refilled so that companies unchecked since load drop out.
                    ACAAggregateGroup.CompaniesInGroup.Clear();
                    // Matches by exact group name; a mapping holds one name, so each company lands
                    // in at most one group.
                    foreach (var checkedCompany in CompanyToAggGroupMappings.FindAll(c => c.AggregateGroupName == ACAAggregateGroup.Name))
                    {
                        ACAAggregateGroup.CompaniesInGroup.Add(checkedCompany.Company);
                    }
                }
            }

            internal void CreateNewAggregateGroup(string aggGroupName)
            {
                // The name test is exact and case-sensitive, so "East" and "east" count as
                // different groups.
                var atLeaseOneAggExist = ACAAggregateGroups.Exists(ag => ag.Name == aggGroupName);
                if (!atLeaseOneAggExist)
                {
                    ACAAggregateGroups.Add(new DynamicsAcaAggregateGroup(sysDB, aggGroupName));
                }
                else
                {
                    MessageBox.Show(string.Format("There is already an Aggregate Group with the name \"{0}\". Groups with identical names are not allowed.", aggGroupName));
                }
            }

            internal void RemoveCurrentAggregateGroup(string aggGroupName)
            {
               // If no group has that name, Find returns null and Remove removes nothing.
               ACAAggregateGroups.Remove(ACAAggregateGroups.Find(ag => ag.Name == aggGroupName));
            }

            internal List<DynamicsAcaAggregateGroup> GetAggegrateGroupDataSource()
            {
                // Returns the live list that the manager edits and saves.
                return ACAAggregateGroups;
            }

            internal List<CompanyToAggGroupMapping> GetCompanyToAggregateGroupMapping()
            {
                return CompanyToAggGroupMappings;
            }
        }

        public class CompanyToAggGroupMapping : IComparable<CompanyToAggGroupMapping>
        {
            public AcaAggregateGroup.Company Company;
            public string AggregateGroupName;
            public CompanyToAggGroupMapping(AcaAggregateGroup.Company company, string aggregateGroupName = null)
            {
                Company = company;
                // An empty name is stored as null, so "unassigned" has a single form for the
                // checks below.
                AggregateGroupName = string.IsNullOrEmpty(aggregateGroupName) ? null : aggregateGroupName;
            }

            public bool shouldBeChecked(string aggGroupName)
            {
                if (AggregateGroupName == aggGroupName)
                {
                    return true;
                }
                return false;
            }
            public bool shouldBeEnabled(string aggGroupName)
            {
                // A company that could not be read stays disabled even when it already belongs to
                // the selected group.
                if (!Company.UserHasDBPermissions)
                {
                    return false;
                }
                // Enabled when unassigned or in the selected group; a company in another group is
                // shown disabled.
                if (string.IsNullOrEmpty(AggregateGroupName) || AggregateGroupName == aggGroupName)
                {
                    return true;
                }
                return false;
            }

            public override string ToString()
            {
                string DBPermissionErrorMessage = Company.UserHasDBPermissions ? "" : " - You lack appropriate permissions for this Company";
                if (string.IsNullOrEmpty(AggregateGroupName))
                {
                    // Unassigned companies read "Name - ID", with the permissions note appended
                    // when access failed.
                    return string.Format("{0} - {1}{2}", Company.Name, Company.ID, DBPermissionErrorMessage);
                }
                else
                {
                    // Assigned companies read "Name - ID (group)", so the panel shows where each
                    // company belongs.
                    return string.Format("{0} - {1} ({2}){3}", Company.Name, Company.ID, AggregateGroupName, DBPermissionErrorMessage);
                }
            }


            public int CompareTo(CompanyToAggGroupMapping that)
            {
                // Orders mappings by company name for the panel, using the default culture-aware
                // string comparison.
                return Company.Name.CompareTo(that.Company.Name);
            }
        }

        private void cbAggregateGroups_MouseLeave(object sender, EventArgs e)
        {
            // Moves focus away from the combo box to the company panel.
            flpCustomCheckListBox.Focus();
        }

        private void cbAggregateGroups_DropDownClosed(object sender, EventArgs e)
        {
            flpCustomCheckListBox.Focus();
        }

        private void cbAggregateGroups_ControlItemsChanged(object sender, ControlEventArgs e)
        {
            // Passes item changes on to the host through the same event.
            CheckSaveEnabledStatus(sender, e);
        }

        private void tbAggregateGroupName_Validating(object sender, CancelEventArgs e)
        {

        }

        private void tbAggregateGroupName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private IContainer components;
        private GroupBox gbDefineAggregateGroup;
        private ComboBox cbAggregateGroups;
        private LinkLabel llSelectAll;
        private Label lblSelectCompaniesInstruction;
        private Label lblName;
        private TextBox tbAggregateGroupName;
        private Button bRemoveGroup;
        private Button bNewGroup;
        private GroupBox gpAddNewAggregateGroup;
        private Label lblAddAggGroupInstruction;
        private Label lblNewAggGroupName;
        private Timer timerNewGroupName;
        private FlowLayoutPanel flpCustomCheckListBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The manager's connection stays open for the save until the control is disposed.
            if (disposing && ControlManager != null)
            {
                // Closes the connection the manager opened while loading companies.
                ControlManager.con.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lblNewAggGroupName is laid over tbAggregateGroupName with the window background so it
        /// reads as a hint inside the box, and the combo box is sorted, so item order follows item
        /// text rather than the manager's list order.
        /// </summary>
        private void InitializeComponent()
        {
            gbDefineAggregateGroup = new GroupBox();
            flpCustomCheckListBox = new FlowLayoutPanel();
            bRemoveGroup = new Button();
            cbAggregateGroups = new ComboBox();
            llSelectAll = new LinkLabel();
            lblSelectCompaniesInstruction = new Label();
            lblName = new Label();
            tbAggregateGroupName = new TextBox();
            bNewGroup = new Button();
            gpAddNewAggregateGroup = new GroupBox();
            lblNewAggGroupName = new Label();
            lblAddAggGroupInstruction = new Label();
            gbDefineAggregateGroup.SuspendLayout();
            gpAddNewAggregateGroup.SuspendLayout();
            SuspendLayout();
            // 
            // gbDefineAggregateGroup
            // 
            gbDefineAggregateGroup.Controls.Add(flpCustomCheckListBox);
            gbDefineAggregateGroup.Controls.Add(bRemoveGroup);
            gbDefineAggregateGroup.Controls.Add(cbAggregateGroups);
            gbDefineAggregateGroup.Controls.Add(llSelectAll);
            gbDefineAggregateGroup.Controls.Add(lblSelectCompaniesInstruction);
            gbDefineAggregateGroup.Controls.Add(lblName);
            gbDefineAggregateGroup.Location = new Point(23, 92);
            gbDefineAggregateGroup.Name = "gbDefineAggregateGroup";
            gbDefineAggregateGroup.Size = new Size(507, 207);
            gbDefineAggregateGroup.TabIndex = 0;
            gbDefineAggregateGroup.TabStop = false;
            gbDefineAggregateGroup.Text = "Define Aggregated ALE Group";
            // 
            // flpCustomCheckListBox
            // 
            flpCustomCheckListBox.AutoScroll = true;
            flpCustomCheckListBox.BorderStyle = BorderStyle.FixedSingle;
            flpCustomCheckListBox.Location = new Point(20, 73);
            flpCustomCheckListBox.Name = "flpCustomCheckListBox";
            flpCustomCheckListBox.Size = new Size(468, 128);
            flpCustomCheckListBox.TabIndex = 8;
            // 
            // bRemoveGroup
            // 
            bRemoveGroup.Location = new Point(361, 17);
            bRemoveGroup.Name = "bRemoveGroup";
            bRemoveGroup.Size = new Size(127, 24);
            bRemoveGroup.TabIndex = 7;
            bRemoveGroup.Text = "Delete Selected Group";
            bRemoveGroup.UseVisualStyleBackColor = true;
            bRemoveGroup.Click += bRemoveGroup_Click;
            // 
            // cbAggregateGroups
            // 
            cbAggregateGroups.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAggregateGroups.FormattingEnabled = true;
            cbAggregateGroups.Location = new Point(74, 19);
            cbAggregateGroups.Name = "cbAggregateGroups";
            cbAggregateGroups.Size = new Size(154, 21);
            cbAggregateGroups.Sorted = true;
            cbAggregateGroups.TabIndex = 5;
            cbAggregateGroups.SelectedIndexChanged += cbAggregateGroups_SelectedIndexChanged;
            cbAggregateGroups.MouseLeave += cbAggregateGroups_MouseLeave;
            // 
            // llSelectAll
            // 
            llSelectAll.AutoSize = true;
            llSelectAll.Location = new Point(17, 57);
            llSelectAll.Name = "llSelectAll";
            llSelectAll.Size = new Size(52, 13);
            llSelectAll.TabIndex = 3;
            llSelectAll.TabStop = true;
            llSelectAll.Text = "Check All";
            llSelectAll.LinkClicked += llSelectAll_LinkClicked;
            // 
            // lblSelectCompaniesInstruction
            // 
            lblSelectCompaniesInstruction.AutoSize = true;
            lblSelectCompaniesInstruction.Location = new Point(17, 42);
            lblSelectCompaniesInstruction.Name = "lblSelectCompaniesInstruction";
            lblSelectCompaniesInstruction.Size = new Size(362, 13);
            lblSelectCompaniesInstruction.TabIndex = 2;
            lblSelectCompaniesInstruction.Text = "Select the companies to include as members in the Aggregated ALE Group:";
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new Point(17, 23);
            lblName.Name = "lblName";
            lblName.Size = new Size(38, 13);
            lblName.TabIndex = 1;
            lblName.Text = "Name:";
            // 
            // tbAggregateGroupName
            // 
            tbAggregateGroupName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbAggregateGroupName.Location = new Point(20, 53);
            tbAggregateGroupName.MaxLength = 30;
            tbAggregateGroupName.Name = "tbAggregateGroupName";
            tbAggregateGroupName.Size = new Size(157, 20);
            tbAggregateGroupName.TabIndex = 8;
            tbAggregateGroupName.Click += tbAggregateGroupName_Click;
            tbAggregateGroupName.TextChanged += tbAggregateGroupName_TextChanged;
            tbAggregateGroupName.KeyPress += tbAggregateGroupName_KeyPress;
            tbAggregateGroupName.Validating += tbAggregateGroupName_Validating;
            // 
            // bNewGroup
            // 
            bNewGroup.Location = new Point(196, 51);
            bNewGroup.Name = "bNewGroup";
            bNewGroup.Size = new Size(93, 24);
            bNewGroup.TabIndex = 6;
            bNewGroup.Text = "Add New Group";
            bNewGroup.UseVisualStyleBackColor = true;
            bNewGroup.Click += bNewGroup_Click;
            // 
            // gpAddNewAggregateGroup
            // 
            gpAddNewAggregateGroup.Controls.Add(lblNewAggGroupName);
            gpAddNewAggregateGroup.Controls.Add(lblAddAggGroupInstruction);
            gpAddNewAggregateGroup.Controls.Add(bNewGroup);
            gpAddNewAggregateGroup.Controls.Add(tbAggregateGroupName);
            gpAddNewAggregateGroup.Location = new Point(23, 2);
            gpAddNewAggregateGroup.Name = "gpAddNewAggregateGroup";
            gpAddNewAggregateGroup.Size = new Size(507, 84);
            gpAddNewAggregateGroup.TabIndex = 9;
            gpAddNewAggregateGroup.TabStop = false;
            gpAddNewAggregateGroup.Text = "Add New Aggregated ALE Group";
            // 
            // lblNewAggGroupName
            // 
            lblNewAggGroupName.AutoSize = true;
            lblNewAggGroupName.BackColor = SystemColors.Window;
            lblNewAggGroupName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblNewAggGroupName.Location = new Point(21, 57);
            lblNewAggGroupName.Name = "lblNewAggGroupName";
            lblNewAggGroupName.Size = new Size(92, 13);
            lblNewAggGroupName.TabIndex = 32;
            lblNewAggGroupName.Text = "New Group Name";
            lblNewAggGroupName.Click += lblNewAggGroupName_Click;
            // 
            // lblAddAggGroupInstruction
            // 
            lblAddAggGroupInstruction.AutoSize = true;
            lblAddAggGroupInstruction.Location = new Point(15, 20);
            lblAddAggGroupInstruction.MaximumSize = new Size(500, 0);
            lblAddAggGroupInstruction.Name = "lblAddAggGroupInstruction";
            lblAddAggGroupInstruction.Size = new Size(479, 26);
            lblAddAggGroupInstruction.TabIndex = 9;
            lblAddAggGroupInstruction.Text = "To create a new Aggregated Group, enter the new group name below and click the Add New Group\r\n button to setup which companies should be added.\r\n";
            // 
            // AggregateGroupEditControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(gpAddNewAggregateGroup);
            Controls.Add(gbDefineAggregateGroup);
            Name = "AggregateGroupEditControl";
            Size = new Size(570, 320);
            gbDefineAggregateGroup.ResumeLayout(false);
            gbDefineAggregateGroup.PerformLayout();
            gpAddNewAggregateGroup.ResumeLayout(false);
            gpAddNewAggregateGroup.PerformLayout();
            ResumeLayout(false);
        }
    }
}
