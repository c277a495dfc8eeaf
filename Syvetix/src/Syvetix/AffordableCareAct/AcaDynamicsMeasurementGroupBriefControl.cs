/*
 * Shows a company's measurement groups in a grid with an Edit link per row, and reports how many
 * active employees at least one group covers. Connection details are kept in fields so that each
 * load, count or dialog opens its own connection. Loading the grid replaces the shared group list
 * with a fresh, filtered copy, and the coverage count then reuses that list. After the create or
 * edit dialog closes, the grid and the label are rebuilt.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using Syvetix.GSUtils;
namespace Syvetix.AffordableCareAct
{
    public partial class AcaDynamicsMeasurementGroupBriefControl : UserControl
    {
        string server;
        string catalog;
        string user;
        string password;

        /// <summary>
        /// Shared by the grid, the coverage count and MeasurementGroups; each refresh replaces it
        /// with a new list.
        /// </summary>
        List<DynamicsAcaMeasurementGroup> _measurementGroups = new List<DynamicsAcaMeasurementGroup>();
        public AcaDynamicsMeasurementGroupBriefControl()
        {
            InitializeComponent();
        }

        public void SetConnectionInfo(string Server, string Catalog, string UserID, string Password)
        {
            server = Server; catalog = Catalog; user = UserID; password = Password;
            PopulateMeasurementGroupGrid();
            FillCoveredEmployeeCountLabel(false);
        }

        /// <summary>
        /// Unlike the other constructors, this one only stores the connection parts, so the grid
        /// and label stay at their designer defaults until SetConnectionInfo is called.
        /// </summary>
        public AcaDynamicsMeasurementGroupBriefControl(string connectionString, AcaDynamicsApp app = AcaDynamicsApp.DPI)
        {
            InitializeComponent();
            AcaApp = app;
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            server = builder.DataSource;
            catalog = builder.InitialCatalog;
            user = builder.UserID;
            password = builder.Password;
            
        }

        public AcaDynamicsMeasurementGroupBriefControl(string Server, string Catalog, string UserID, string Password, AcaDynamicsApp app = AcaDynamicsApp.DPI)
        {
            InitializeComponent();
            AcaApp = app;
            server = Server; catalog = Catalog; user = UserID; password = Password;
            PopulateMeasurementGroupGrid();
            FillCoveredEmployeeCountLabel(false);
        }

        public AcaDynamicsApp AcaApp { get; set; }
        /// <summary>
        /// Reading this property queries the database and replaces _measurementGroups, so every
        /// read costs a round trip.
        /// </summary>
        private List<DynamicsAcaMeasurementGroup> refreshedMeasurementGroups { get { RefreshMeasurementGroups(); return _measurementGroups; } }
        
        /// <summary>
        /// Returns whatever list the last load produced, without reloading.
        /// </summary>
        public List<DynamicsAcaMeasurementGroup> MeasurementGroups{get {return _measurementGroups;}}

        private void PopulateMeasurementGroupGrid()
        {
            DataTable dt = new DataTable();
            // Keeps the group object itself in the row so that the hidden first column can hand it
            // back to the edit dialog.
            dt.Columns.Add("DynamicsMeasurementGroup", typeof(DynamicsAcaMeasurementGroup));
            dt.Columns.Add("Name", typeof(string));
            // Each row's Edit link takes its text from this column, which the link column is bound to.
            dt.Columns.Add("Edit", typeof(string));

            foreach (DynamicsAcaMeasurementGroup dmg in refreshedMeasurementGroups)
            {
                dt.Rows.Add(new object[] {dmg, dmg.GroupName, "Edit" });
            }

            this.dgvMeasurementGroups.DataSource = dt;            
        }

        /// <summary>
        /// Passing false reuses the list that PopulateMeasurementGroupGrid just loaded, without the
        /// default single group; the database is only read again if that list is empty.
        /// </summary>
        private void FillCoveredEmployeeCountLabel(bool refreshGroups)
        {
            int covered = 0, total = 0;

            using (SqlConnection conn = GreatPlains.GetSqlConnection(server, catalog, user, password))
            {
                // Only refresh the list if necessary
                if (_measurementGroups.Count == 0 | refreshGroups)
                {
                    // get DynamicsAcaMeasurementGroups as options
                    _measurementGroups = DynamicsAcaMeasurementGroup.GetDynamicsAcaMeasurementGroups(true, false, null, conn);
                }

                // With no groups, covered stays 0 and total is the count of active employees, so
                // the label reads, for example, "0 employees of 12".
                if (_measurementGroups.Count == 0)
                {
                    // no measurement groups defined
                    total = Syvetix.SqlUtils.ExecuteScalarInt("SELECT COUNT(*) FROM UPR00100 WHERE INACTIVE = 0", conn);
                }
                else
                {
                    // list of employee attributes and support fields
                    using (SqlCommand cmd = new SqlCommand("", conn))
                    {
                        // Each active employee is joined to the company view so that ISNULL can
                        // fall back to the company's state when the employee's location has no
                        // state row.
                        cmd.CommandText = @"select ee.EMPLOYID as EmployeeID,
                                            RTRIM(ee.FRSTNAME) + ' ' + RTRIM(ee.LASTNAME) as EmployeeName, 
                                            case WHEN LEN(RTRIM(ee.EMPLCLAS)) = 0 then 'None' else ee.EMPLCLAS end as EmployeeClass, 
                                            case WHEN LEN(RTRIM(UNIONCD)) = 0 then 'None' else UNIONCD end as UnionCode, 
                                            ISNULL(sy.STATE, gs.STATE) as WorkState
											from UPR00100 ee (NOLOCK)
                                            JOIN GSCompanyView gs (NOLOCK) on 1 = 1
											LEFT JOIN SY00600 sy (NOLOCK) on sy.LOCATNID = ee.LOCATNID
											WHERE ee.INACTIVE = 0";

                        using (GSSqlDataReader r = (GSSqlDataReader)cmd.ExecuteReader())
                        {
                            // all underlying employees
                            while (r.Read())
                            {
                                // These three values are the only attributes that group membership
                                // is tested against.
                                string workState = r.GetString("WorkState");
                                string unionCode = r.GetString("UnionCode");
                                string eeClass = r.GetString("EmployeeClass");

                                // looking for any group that this employee would be in
                                foreach (DynamicsAcaMeasurementGroup mg in _measurementGroups)
                                {
                                    if (((AcaMeasurementPeriodGroup)mg).IsGroupMember(eeClass, unionCode, workState))
                                    {
                                        // this group covers this employee
                                        covered++;
                                        // don't need to look at any other options for this employee!
                                        break;
                                    }
                                }
                                // Every employee read adds one to total, whether or not it
                                // matched, while covered rises by at most one per employee because
                                // of the break. With 5 employees of whom 3 match some group, the
                                // label shows "3 employees of 5".
                                total++;
                            }
                        }
                    }
                }
            }

            lblEEsCoveredByMeasurementGroup.Text = string.Format
                ("{0} employees of {1} are currently covered by a measurement group",
                covered, total);
        }

        private void RefreshMeasurementGroups()
        {
            using (SqlConnection conn = GreatPlains.GetSqlConnection(server, catalog, user, password))
            {
                _measurementGroups = DynamicsAcaMeasurementGroup.GetDynamicsAcaMeasurementGroups(true, false, null, conn);
            }
            // Removing the default single group here keeps it out of the grid and out of the
            // coverage count that follows.
            _measurementGroups.RemoveAll(g => g.GroupName == DynamicsAcaMeasurementGroup.Default_Single_Group_Name);
        }

        private void bCreateMeasurementGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // open the Measurement Group Edit Dialog
            AcaMeasurementGroupCreateEdit edit = new AcaMeasurementGroupCreateEdit(server, catalog, user, password,AcaApp: AcaApp);

            // When no new group can be defined, a message is shown instead of the dialog, but the
            // grid and label are still refreshed below.
            if (edit.AllPossibleGroupsHaveBeenSet)
            {
                MessageBox.Show("All possible measurement definition groups have been defined. Please edit/delete other groups if you would like to make a new measurement group", "Cannot Create New Measurement Group");
            }
            else
            {
                edit.ShowDialog();
            }
            PopulateMeasurementGroupGrid();
            FillCoveredEmployeeCountLabel(false);
        }

        private void dgvMeasurementGroups_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // Column 1 is the Edit link column. Column 0 is the hidden column that holds the group
            // object, which is cast back and passed to the dialog.
            if (e.ColumnIndex == 1) // if the edit button was clicked
            {
                // open the create-edit window
                AcaMeasurementGroupCreateEdit edit = new AcaMeasurementGroupCreateEdit((DynamicsAcaMeasurementGroup)dgvMeasurementGroups.Rows[e.RowIndex].Cells[0].Value, server, catalog, user, password,AcaApp:AcaApp);
                edit.ShowDialog();
                // Reloading after the modal dialog closes shows any rename, change or deletion,
                // and recounts coverage against the reloaded list.
                PopulateMeasurementGroupGrid();
                FillCoveredEmployeeCountLabel(false);
            }
        }
    }
}
