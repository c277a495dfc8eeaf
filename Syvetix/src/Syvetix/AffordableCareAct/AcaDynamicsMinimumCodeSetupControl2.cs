/*
 * Lets a user pick coverage codes from a database code table, shows the chosen ones as rows in a
 * scrolling panel, and stores each active row in GS_AcaEligibilitySettings as a Name/Value pair. A
 * caller must set the connection first and then call InitializeCoverages. That call loads every
 * available code into _AllCoverageInfos, reads the saved settings, turns their encoded names into
 * CoverageInformation clones and registers them with the CoverageManager, whose active set every
 * handler and row shares. A code the manager reports as having no options left leaves the
 * drop-down, and it can come back when a row is deleted or changed. Each add, update or delete
 * re-saves the whole active set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syvetix.GSUtils;
using System.Data.SqlClient;

namespace Syvetix.AffordableCareAct
{
    public partial class AcaDynamicsMinimumCodeSetupControl2 : UserControl
    {

        /// <summary>
        /// Holds the active coverages. Its ActiveCoverageInformationSortedABCByCode list sets the
        /// order of the panel rows and of the saved settings, and the handlers below look rows up
        /// in it.
        /// </summary>
        CoverageManager CovManager;
        /// <summary>
        /// Only the string overload of SetConnectionInfo sets this. The queries here connect with
        /// the four separate parts, not with this field.
        /// </summary>
        public string connectionString;
        private string server;
        private string catalog;
        private string user;
        private string password;
        /// <summary>
        /// Set to true when a saved non-Employee setting has no linked code and gets firstMinCov
        /// instead. Load then saves once so that substitution is written, and clears the flag.
        /// </summary>
        public bool FenagledEmployeeOnlyMapping;

        /// <summary>
        /// Codes that can still be added, kept in SortCompare order. It stays null until the first
        /// fill, and a code is removed from it once the manager has no options left for that code.
        /// </summary>
        private List<CoverageInformation> _AllCoverageInfos;

        /// <summary>
        /// Chooses which table and column names the query properties return, so it must be set
        /// before the code list is filled.
        /// </summary>
        private bool usePayrollCodes = false;


        #region Constructors
        public AcaDynamicsMinimumCodeSetupControl2()
        {
            InitializeComponent();
            CovManager = new CoverageManager();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Stores the parts only. connectionString keeps its previous value.
        /// </summary>
        public void SetConnectionInfo(string Server, string Catalog, string UserID, string Password)
        {
            server = Server;
            catalog = Catalog;
            user = UserID;
            password = Password;
        }

        public void SetConnectionInfo(string connectionString)
        {
            // The builder throws on a malformed string, and a key that is missing comes back as an
            // empty string. An empty DataSource makes InitializeCoverages throw later.
            var connectionInfo = new System.Data.SqlClient.SqlConnectionStringBuilder(connectionString);
            server = connectionInfo.DataSource;
            catalog = connectionInfo.InitialCatalog;
            user = connectionInfo.UserID;
            password = connectionInfo.Password;
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Rebuilds the active set from the database. Pass true to also refresh the drop-down and
        /// the panel rows. With false, only the data is refreshed, which suits a call made before
        /// the control is shown, because Load draws the rows.
        /// </summary>
        public void InitializeCoverages(bool redrawRowControls = false)
        {
            // Only the server is checked. An empty catalog or user still reaches the connection
            // helper.
            if (string.IsNullOrEmpty(server)) { throw new Exception("Sql Connection has not been set"); }

            // Active coverages are cleared and the available list (with the drop-down when
            // redrawing) is refilled before the settings are read. Reading the settings needs
            // _AllCoverageInfos to look codes up.
            CovManager.ClearActiveCoverages();

            // Both branches replace _AllCoverageInfos with a fresh list. The redraw branch also
            // refills cbCodes from it.
            if (redrawRowControls) { FillDropDownWithAvailableCoverages(); } else { FillAvailableCoverageInfo(); }
            var covInfos = GetActiveAcaCoveragesFromDB();
            foreach (var covInfo in covInfos)
            {
                // Coverages are added in the order GetActiveAcaCoveragesFromDB returned them, with
                // all Employee entries before the others.
                CovManager.AddCoverageInfoToActiveCoverages(covInfo, true);
                if (CovManager.NoMoreOptionsLeft(covInfo))
                {
                    RemoveCoverageInfoFromAvailableCoverages(covInfo);
                }
            }

            if(redrawRowControls)
            {
                // Cleared here, and RedrawActiveCoverageInformations clears the panel again before
                // adding one row per active coverage.
                fpanRowHolder.Controls.Clear();
                RedrawActiveCoverageInformations();
            }

        }

        /// <summary>
        /// Each get builds a new list that holds the manager's own CoverageInformation objects in
        /// its sorted order. Changing an item changes the active coverage.
        /// </summary>
        public List<CoverageInformation> CoverageInfos
        {
            get
            {
                return CovManager.ActiveCoverageInformationSortedABCByCode.Select(c => c.CoverageInfo).ToList();
            }
        }
        #endregion

        #region Local Methods
        /// <summary>
        /// Does nothing when the code is not in the list. Otherwise it removes every entry with
        /// that code from _AllCoverageInfos, and cbCodes too when called on the UI thread. Only the
        /// first matching combo item is removed, and the selection moves to index 0 if it was lost.
        /// </summary>
        private void RemoveCoverageInfoFromAvailableCoverages(CoverageInformation coverage)
        {
            if (_AllCoverageInfos.Where(c => c.Code == coverage.Code).Count() > 0)
            {
                _AllCoverageInfos.RemoveAll(c => c.Code == coverage.Code);

                if (!cbCodes.InvokeRequired)
                {
                    for (var i = 0; i < cbCodes.Items.Count; i++)
                    {
                        if ((cbCodes.Items[i] as CoverageInformation).Code == coverage.Code)
                        {
                            cbCodes.Items.RemoveAt(i);
                            break;
                        }
                    }
                    if (cbCodes.Items.Count > 0 && cbCodes.SelectedItem == null)
                    {
                        cbCodes.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Has no duplicate check, so callers first make sure the code is absent. After re-sorting,
        /// the combo box is rebuilt from the list. The previous selection is cloned before the
        /// rebuild and matched back through the combo box's item lookup.
        /// </summary>
        private void AddCoverageInfoToAvailableCoverages(CoverageInformation coverage)
        {
            _AllCoverageInfos.Add(coverage);

            CoverageInformation selectedItem = null;
            if (cbCodes.SelectedItem != null)
            {
                selectedItem = (cbCodes.SelectedItem as CoverageInformation).Clone();
            }

            _AllCoverageInfos.Sort(CoverageInformation.SortCompare);

            if (!cbCodes.InvokeRequired)
            {
                cbCodes.Items.Clear();
                cbCodes.Items.AddRange(_AllCoverageInfos.ToArray());

                if (selectedItem != null)
                {
                    cbCodes.SelectedItem = selectedItem;
                }
                else if (cbCodes.Items.Count > 0)
                {
                    cbCodes.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// This property and the others below each give one table or column name for the two code
        /// sources. FillAvailableCoverageInfo puts them into a single SELECT, so a new column must
        /// be added for both modes.
        /// </summary>
        string EmployeeCost
        {
            get
            {
                if (UsePayrollCodes)
                {
                    return "DEDCAMNT_1";
                }
                else
                {
                    return "COSTEMPLOYEE_I";
                }
            }
        }
        string EmployerCost
        {
            get
            {
                if (UsePayrollCodes)
                {
                    return "BNFITAMT_1";
                }
                else
                {
                    return "COSTEMPLOYER_I";
                }
            }
        }
        /// <summary>
        /// Goes only in front of the description column in the SELECT, which qualifies DSCRIPTN
        /// against the join used in payroll mode.
        /// </summary>
        string Alias
        {
            get
            {
                if (UsePayrollCodes)
                {
                    return "d.";
                }
                else
                {
                    return "";
                }
            }
        }
        string CodeTable
        {
            get
            {
                if (UsePayrollCodes)
                {
                    return "UPR40900 d LEFT JOIN UPR40800 b on b.BENEFIT = d.DEDUCTON";
                }
                else
                {
                    return "BE020230";
                }
            }
        }

        /// <summary>
        /// In payroll mode the SELECT gets the literal 0, so every payroll code reads a waiting
        /// period of 0.
        /// </summary>
        string WaitingPeriodField
        {
            get
            {
                if (UsePayrollCodes)
                {
                    return "0";
                }
                else
                {
                    return "WAITINGPERIOD_I";
                }
            }
        }

        string CodeDescriptionField
        {
            get
            {
                return "DSCRIPTN";
            }
        }
        string CodeField
        {
            get
            {
                if (UsePayrollCodes)
                {
                    return "DEDUCTON";
                }
                else
                {
                    return "BENEFIT";
                }
            }
        }
        string StartDateField
        {
            get
            {
                if (UsePayrollCodes)
                {
                    return "DEDBEGDT";
                }
                else
                {
                    return "BNFBEGDT";
                }
            }
        }
        string EndDateField
        {
            get
            {
                if (UsePayrollCodes)
                {
                    return "DEDENDDT";
                }
                else
                {
                    return "BNFENDDT";
                }
            }
        }
        string FrequencyField
        {
            get
            {
                if (UsePayrollCodes)
                {
                    return "DEDNFREQ";
                }
                else
                {
                    return "BNFTFREQ";
                }
            }
        }
        /// <summary>
        /// Benefit mode filters the rows. Payroll mode adds no WHERE, so every row of the join is
        /// listed.
        /// </summary>
        string CodeWhereClause
        {
            get
            {
                if (UsePayrollCodes)
                {
                    return "";
                }
                else
                {
                    return "WHERE BENEFITKIND_I = 1 and INACTIVE = 0";
                }
            }
        }

        /// <summary>
        /// Turns the saved settings into CoverageInformation objects. Each one is a clone of the
        /// matching available code, with its category and flags taken from the setting's encoded
        /// name. The result is empty when no codes are available.
        /// </summary>
        private List<CoverageInformation> GetActiveAcaCoveragesFromDB()
        {
            if (_AllCoverageInfos == null)
            {
                FillAvailableCoverageInfo();
            }

            List<CoverageInformation> returnCoverageInfos = new List<CoverageInformation>();
            // With no available codes, every lookup below would fail, so the settings table is not
            // read at all.
            if (_AllCoverageInfos.Count == 0) { return returnCoverageInfos; }

            CoverageInformation firstMinCov = null;

            // Item1 is the code, Item2 the MinVal flag, Item3 the category, Item4 the linked
            // employee-only code, and Item5 the self-insured flag.
            List<Tuple<string, bool, CoverageCategory, string, bool>> codesProvidingMinCov = new List<Tuple<string, bool, CoverageCategory, string, bool>>();
            using (SqlConnection connection = GreatPlains.GetSqlConnection(server, catalog, user, password))
            {
                using (var command = new SqlCommand("SELECT [Name], [Value] FROM GS_AcaEligibilitySettings WHERE Name like 'MinCov%' or Name like 'MinVal%'", connection))
                {
                    using (GSSqlDataReader reader = (GSSqlDataReader)command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var codeValue = reader.GetString("Value");
                            string linkedEmployeeOnlyCode = "";
                            var isSelfInsured = false;
                            // A name splits on "~" into prefix plus category, then the linked code
                            // or IsEEOnly, then SelfIns or NotSelfIns. For example,
                            // "MinValEmployee~IsEEOnly~SelfIns" gives minimum value true, category
                            // Employee, no linked code and self-insured true.
                            var nameParts = reader.GetString("Name").Split('~');
                            if (nameParts.Length == 0) { continue; }
                            
                            if (nameParts.Length > 1 && nameParts[1] != "IsEEOnly")
                            {
                                linkedEmployeeOnlyCode = nameParts[1];
                            }
                            if (nameParts.Length > 2)
                            {
                                isSelfInsured = (nameParts[2] == "SelfIns");
                            }
                            
                            // The first six characters pick MinVal or MinCov, and the rest must be
                            // a CoverageCategory name.
                            var providesMinimumValue = nameParts[0].Substring(0, 6) == "MinVal";
                            var coverageLevelText = nameParts[0].Substring(6);
                            CoverageCategory category;
                            // The result of TryParse is ignored. If the text does not parse,
                            // category keeps the enum's default value.
                            Enum.TryParse<CoverageCategory>(coverageLevelText, out category);
                            codesProvidingMinCov.Add(new Tuple<string, bool, CoverageCategory, string, bool>(codeValue, providesMinimumValue, category, linkedEmployeeOnlyCode, isSelfInsured));
                        }
                    }
                }
            }

            // Employee settings are handled first because the non-Employee pass links its entries
            // to Employee coverages already in returnCoverageInfos.
            foreach (var basicInfo in codesProvidingMinCov.Where(t => t.Item3 == CoverageCategory.Employee))
            {
                // A setting whose code is no longer available is skipped. It is then dropped from
                // the table at the next save.
                var codeInfo = _AllCoverageInfos.Where(c => c.Code == basicInfo.Item1).FirstOrDefault();
                if (codeInfo == null) { continue; }
                
                var coverageInfo = codeInfo.Clone();
                coverageInfo.Category = basicInfo.Item3;

                // An equal entry already in the result absorbs this setting. The flags are ORed,
                // so a true flag from any duplicate setting stays true.
                if (returnCoverageInfos.Contains(coverageInfo)) { coverageInfo = returnCoverageInfos[returnCoverageInfos.IndexOf(coverageInfo)]; }

                coverageInfo.ProvidesMinimumValue = basicInfo.Item2 || coverageInfo.ProvidesMinimumValue;
                if (coverageInfo.ProvidesMinimumValue)
                {
                    // This is overwritten on each match, so it ends as the last Employee coverage
                    // in reader order that provides minimum value.
                    firstMinCov = coverageInfo;
                }
                coverageInfo.IsSelfInsuredCoverage = basicInfo.Item5 || coverageInfo.IsSelfInsuredCoverage;
                
                //move coverages into different list because I changed the collection in the loop
                if (!returnCoverageInfos.Contains(coverageInfo))
                {
                    returnCoverageInfos.Add(coverageInfo);
                }
            }
            
            // If no Employee coverage provides minimum value, the fallback is the first Employee
            // coverage. If there are no Employee coverages at all, it stays null.
            if(firstMinCov == null && returnCoverageInfos.Count > 0)
            {
                firstMinCov = returnCoverageInfos[0];
            }

            foreach (var basicInfo in codesProvidingMinCov.Where(t => t.Item3 != CoverageCategory.Employee))
            {
                var codeInfo = _AllCoverageInfos.Where(c => c.Code == basicInfo.Item1).FirstOrDefault();
                if (codeInfo == null) { continue; }
                
                var coverageInfo = codeInfo.Clone();
                coverageInfo.Category = basicInfo.Item3;

                if (returnCoverageInfos.Contains(coverageInfo)) { coverageInfo = returnCoverageInfos[returnCoverageInfos.IndexOf(coverageInfo)]; }

                coverageInfo.ProvidesMinimumValue = basicInfo.Item2 || coverageInfo.ProvidesMinimumValue;
                coverageInfo.IsSelfInsuredCoverage = basicInfo.Item5 || coverageInfo.IsSelfInsuredCoverage;
                // Only Employee entries from the first pass can be the linked target, and they are
                // matched by code.
                if (!string.IsNullOrEmpty(basicInfo.Item4))
                {
                    var employeeMapping = returnCoverageInfos.Where(c => c.Code == basicInfo.Item4 &&  c.Category == CoverageCategory.Employee).FirstOrDefault();
                    coverageInfo.EmployeeOnlyGroupCoverage = employeeMapping; //Could be null for employees who leave the company. We want to keep this coverage info because we will use InsDist to determine if they will provide coverage.
                    
                }
                else
                {
                    // With no linked code stored, the entry is tied to firstMinCov, which may be
                    // null, and the flag tells Load to save this substitution.
                    coverageInfo.EmployeeOnlyGroupCoverage = firstMinCov;
                    this.FenagledEmployeeOnlyMapping = true;
                }

                // An entry that fails IsValidSetup is not returned, so it vanishes from the table
                // at the next save.
                if (coverageInfo.IsValidSetup && !returnCoverageInfos.Contains(coverageInfo))
                {
                    returnCoverageInfos.Add(coverageInfo);
                }
            }
            
            return returnCoverageInfos;

        }

        /// <summary>
        /// Deletes every MinVal and MinCov row, then inserts one row per active coverage that
        /// passes IsValidSetup, in the manager's sorted order. Both parameters are added once and
        /// only their values change per row. The INSERT has no column list, so the table's columns
        /// must be the name followed by the value.
        /// </summary>
        public void SaveActiveCoverageInformations()
        {
            using (SqlConnection connection = GreatPlains.GetSqlConnection(server, catalog, user, password))
            {
                using (var command = new SqlCommand("", connection))
                {
                    command.CommandText = "DELETE FROM GS_AcaEligibilitySettings where [Name] like 'MinVal%' OR [Name] like 'MinCov%'";
                    command.ExecuteNonQuery();
                    command.CommandText = "INSERT INTO GS_AcaEligibilitySettings values (@name, @value)";
                    command.Parameters.AddWithValue("@value", "");
                    command.Parameters.AddWithValue("@name", "");
                    foreach (var covInfoEx in CovManager.ActiveCoverageInformationSortedABCByCode)
                    {
                        var covInfo = covInfoEx.CoverageInfo;
                        if(covInfo.IsValidSetup)
                        {
                            // Mirrors the format parsed in GetActiveAcaCoveragesFromDB. For
                            // example, an Employee coverage with minimum value that is not
                            // self-insured is saved as "MinValEmployee~IsEEOnly~NotSelfIns", with
                            // the code as its value.
                            command.Parameters["@name"].Value = string.Format("{0}{1}~{2}~{3}", covInfo.ProvidesMinimumValue ? "MinVal" : "MinCov", covInfo.Category.ToString(), (covInfo.Category == CoverageCategory.Employee ? "IsEEOnly" : covInfo.EmployeeOnlyGroupCoverage.Code), covInfo.IsSelfInsuredCoverage ? "SelfIns" : "NotSelfIns");
                            command.Parameters["@value"].Value = covInfo.Code;
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always replaces _AllCoverageInfos with a new list, which undoes earlier removals. Every
        /// code read is marked as providing minimum essential coverage and tagged with the catalog
        /// as its source.
        /// </summary>
        private void FillAvailableCoverageInfo()
        {
            _AllCoverageInfos = new List<CoverageInformation>();
            using (SqlConnection connection = GreatPlains.GetSqlConnection(server, catalog, user, password))
            {
                // In benefit mode this reads "SELECT BENEFIT, DSCRIPTN, BNFBEGDT, BNFENDDT,
                // BNFTFREQ, COSTEMPLOYEE_I, ISNULL(COSTEMPLOYER_I, 0) as COSTEMPLOYER_I,
                // WAITINGPERIOD_I as [WaitingPeriod] FROM BE020230 WHERE BENEFITKIND_I = 1 and
                // INACTIVE = 0 ORDER BY BENEFIT".
                using (var command = new SqlCommand(String.Format("SELECT {2}, {7}{3}, {4}, {5}, {6}, {8}, ISNULL({9}, 0) as {9}, {10} as [WaitingPeriod] FROM {0} {1} ORDER BY {2}", CodeTable, CodeWhereClause, CodeField, CodeDescriptionField, StartDateField, EndDateField, FrequencyField, Alias, EmployeeCost, EmployerCost, WaitingPeriodField), connection))
                {
                    using (GSSqlDataReader reader = (GSSqlDataReader)command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            CoverageInformation covInfo = new CoverageInformation();
                            covInfo.Code = reader.GetString(CodeField);
                            covInfo.Description = reader.GetString(CodeDescriptionField);
                            covInfo.DefaultStartDate = reader.GetDate(StartDateField); //These could be nullable but the coverage info they are assigned to is not.
                            covInfo.DefaultEndDate = reader.GetDate(EndDateField);
                            // The stored short is cast straight to AcaFrequency without a range
                            // check.
                            covInfo.DefaultFrequency = (AcaFrequency)reader.GetShort(FrequencyField);
                            covInfo.DefaultEmployeeCost = reader.GetDecimal(EmployeeCost);
                            covInfo.DefaultEmployerCost = reader.GetDecimal(EmployerCost);
                            covInfo.WaitingPeriod = reader.GetInt("WaitingPeriod");
                            covInfo.ProvidesMinimumEssentialCoverage = true;
                            covInfo.SourceID = catalog;
                            _AllCoverageInfos.Add(covInfo);
                        }
                    }
                }
            }
            // Re-sorted with SortCompare even though the query orders by code, so the list uses
            // the same order that AddCoverageInfoToAvailableCoverages keeps.
            _AllCoverageInfos.Sort(CoverageInformation.SortCompare);
        }

        /// <summary>
        /// The drop-down then lists every code, including codes the caller removes next for having
        /// no options left.
        /// </summary>
        private void FillDropDownWithAvailableCoverages()
        {
            cbCodes.Items.Clear();
            FillAvailableCoverageInfo(); //Fill here so we always have the latest set of coverage information.
            cbCodes.Items.AddRange(_AllCoverageInfos.ToArray());
            if (cbCodes.Items.Count > 0)
            {
                cbCodes.SelectedIndex = 0;
            }
        }

        #endregion

        #region Public Methods
        public bool UsePayrollCodes { get { return usePayrollCodes; } }
        /// <summary>
        /// Only the flag is stored. It takes effect at the next fill, so it has to be called before
        /// InitializeCoverages.
        /// </summary>
        public void SetUsePayrollCodes(bool usePayrollCodes, List<CoverageInformation> minimumEssentialCoverages = null)
        {
            this.usePayrollCodes = usePayrollCodes;
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Adds the selected code as a new active coverage, adds its row and saves at once.
        /// </summary>
        private void btnAddCode_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            if (cbCodes.Items.Count == 0) { return; }
            // The clone gives the row its own object, separate from the drop-down entry that may
            // be reused for another add.
            var covInfo = (cbCodes.SelectedItem as CoverageInformation).Clone();
            CovManager.AddCoverageInfoToActiveCoverages(covInfo);
            // An add that the manager dropped puts no row in and changes nothing.
            if (!CovManager.ActiveCoverageInformationSortedABCByCode.Any(c => ReferenceEquals(c.CoverageInfo, covInfo)))
            {
                Cursor.Current = Cursors.Default;
                return;
            }
            // A code stays selectable while the manager still has options for it, so one code can
            // be added more than once.
            if (CovManager.NoMoreOptionsLeft(covInfo))
            {
                RemoveCoverageInfoFromAvailableCoverages(covInfo);
            }
            
            AddNewCoverageToFlowPanel(covInfo);

            
            Application.DoEvents();
            SaveActiveCoverageInformations();
            
            Cursor.Current = Cursors.Default;
            Application.DoEvents();
        }

        /// <summary>
        /// Precondition: covInfo is already in the manager's list, found by reference, as
        /// btnAddCode_Click checks first. Otherwise insertPosition ends at the list's count.
        /// </summary>
        private void AddNewCoverageToFlowPanel(CoverageInformation covInfo)
        {
            //Find the sorted position of the row
            var insertPosition = 0;
            // The new row goes at the position of the added coverage in the sorted list.
            foreach (var covInfoEx in CovManager.ActiveCoverageInformationSortedABCByCode)
            {
                if (ReferenceEquals(covInfoEx.CoverageInfo, covInfo))
                {
                    break;
                }
                insertPosition++;
            }
            
            //Insert row into proper position
            var newRow = new ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl(CovManager.ActiveCoverageInformationSortedABCByCode[insertPosition], CovManager.ActiveEmployeeOnlyCoverageInfos, this);
            // Both row events send the row's CoverageInfoEx as the sender, and the handlers cast
            // it back.
            newRow.RowHasChangedEvent += new ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl.AnOptionWasChanged(UpdateCoverageHandler);
            newRow.DeleteRowEvent += new ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl.AnOptionWasChanged(DeleteCoverageHandler);
            fpanRowHolder.Controls.Add(newRow);
            fpanRowHolder.Controls.SetChildIndex(newRow, insertPosition);
        }

        /// <summary>
        /// Removes the row only if the manager accepts the deletion. The row is found by
        /// CoverageInformation equality, and its code goes back to the drop-down if it is missing
        /// there.
        /// </summary>
        private void DeleteCoverageHandler(object sender, EventArgs e)
        {
            var covBeingDeleted = (sender as CoverageInfoEx).CoverageInfo;
            if (CovManager.DeleteCoverageInforFromActiveCoverages(covBeingDeleted))
            {
                for (int i = 0; i < fpanRowHolder.Controls.Count; i++)
                {
                    if ((fpanRowHolder.Controls[i] as ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl).CovInfo.CoverageInfo.Equals(covBeingDeleted))
                    {
                        fpanRowHolder.Controls.RemoveAt(i);

                        if (_AllCoverageInfos.Where(ci => (ci.Code == covBeingDeleted.Code)).Count() == 0)
                        {
                            AddCoverageInfoToAvailableCoverages(covBeingDeleted);
                        }
                        break;
                    }
                }

                //Deleting the minimum coverage may change what available categories remaining employee only coverages can be used as
                CoverageInfoEx minCov = CovManager.ActiveCoverageInformationSortedABCByCode.Where(c => c.CoverageInfo.Code == covBeingDeleted.Code).FirstOrDefault();
                //Don't update the employee only mappings for employees until the end of deleteing otherwise duplicate Employee Only
                //rows with the same mapping may be shown 
                bool updateEEOnlyMappingsLater = covBeingDeleted.Category == CoverageCategory.Employee || (CovManager.ActiveEmployeeOnlyCoverageInfos.Where(c => c.Category == CoverageCategory.Employee).Count() == 1);
                // minCov is a remaining active entry with the same code, that is another category
                // of the deleted code. When the deleted entry was Employee, or exactly one
                // Employee entry remains among the employee-only infos, every row is refreshed.
                // Otherwise only rows with the deleted code are refreshed, each with minCov's
                // categories when found and its own categories when not.
                if (minCov != null | updateEEOnlyMappingsLater)
                {
                    foreach (var row in fpanRowHolder.Controls)
                    {
                        var thisRow = row as ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl;
                        if (thisRow.CovInfo.CoverageInfo.Code == covBeingDeleted.Code | updateEEOnlyMappingsLater)
                        {
                            var availCategories = thisRow.CovInfo.AvailableCategories; //preserve availability in case this is an employee coverage and it is not the new minimum
                            if (minCov != null) availCategories = minCov.AvailableCategories; //update availability because this coverage is now the min
                            thisRow.UpdateAllRowOptions(availCategories, CovManager.ActiveEmployeeOnlyCoverageInfos);
                        }
                    }
                }
            }
            // Runs even when the manager refused the deletion, so the table always matches the
            // manager's current set.
            SaveActiveCoverageInformations();
        }

        /// <summary>
        /// Applies a change made in a row. The handler refreshes the rows this change touches,
        /// moves the code in or out of the drop-down, and saves.
        /// </summary>
        private void UpdateCoverageHandler(object sender, EventArgs e)
        {
            var covBeingUpdated = sender as CoverageInfoEx;
            CovManager.UpdateCoverageInfoInActiveCoverages(covBeingUpdated);
            // Looked up by reference so the right entry is found even when the same code appears
            // in several categories.
            CoverageInfoEx minCovEx = CovManager.ActiveCoverageInformationSortedABCByCode.Where(c => ReferenceEquals(c.CoverageInfo, covBeingUpdated.CoverageInfo)).FirstOrDefault();
            if(minCovEx == null) { return; } //Something is wrong inside the control itself so skip updating ui for now.

            //Update each row if the minimum coverage chosen has switched
            foreach(var item in fpanRowHolder.Controls)
            {
                var row = item as ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl;
                if (row.CovInfo.CoverageInfo.Code == covBeingUpdated.CoverageInfo.Code)
                {
                    // Every row with the changed code gets that entry's available categories and
                    // the current employee-only list.
                    row.UpdateAllRowOptions(minCovEx.AvailableCategories, CovManager.ActiveEmployeeOnlyCoverageInfos);
                }
                else if (row.CovInfo.CoverageInfo.Category == CoverageCategory.Employee && covBeingUpdated.NeedToUpdateEEOnly)
                {
                    // Employee rows keep their own categories but get a fresh employee-only list
                    // when the changed row asked for it.
                    row.UpdateAllRowOptions(row.CovInfo.AvailableCategories, CovManager.ActiveEmployeeOnlyCoverageInfos);
                }
            }
            covBeingUpdated.NeedToUpdateEEOnly = false; //reset after ui is updated

            if (CovManager.NoMoreOptionsLeft(covBeingUpdated.CoverageInfo))
            {
                RemoveCoverageInfoFromAvailableCoverages(covBeingUpdated.CoverageInfo);
            }
            
            // This runs after the removal above. For a non-Employee category, the code ends up in
            // the available list whenever it is missing, including when the step above just
            // removed it.
            if (covBeingUpdated.CoverageInfo.Category != CoverageCategory.Employee && _AllCoverageInfos.Where(ci => ci.Code == covBeingUpdated.CoverageInfo.Code).Count() == 0)
            {
                
                AddCoverageInfoToAvailableCoverages(covBeingUpdated.CoverageInfo);
            }

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            SaveActiveCoverageInformations();
            Cursor.Current = Cursors.Default;
            Application.DoEvents();
        }

        /// <summary>
        /// Builds one row per active coverage in the manager's order and wires the same two events
        /// as AddNewCoverageToFlowPanel.
        /// </summary>
        private void RedrawActiveCoverageInformations()
        {
            fpanRowHolder.Controls.Clear();
            foreach (var covInfoEx in CovManager.ActiveCoverageInformationSortedABCByCode)
            {
                var row = new ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl(covInfoEx, CovManager.ActiveEmployeeOnlyCoverageInfos, this);
                row.RowHasChangedEvent += new ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl.AnOptionWasChanged(UpdateCoverageHandler);
                row.DeleteRowEvent += new ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl.AnOptionWasChanged(DeleteCoverageHandler);
                fpanRowHolder.Controls.Add(row);
            }
        }

        /// <summary>
        /// Called with the row whose self-insured box changed. Every row whose employee-only
        /// mapping has that row's code gets its box set to match. Each such row must contain a
        /// control named cbSelfInsured, or First throws.
        /// </summary>
        public void HandleSelfInsuredCheckChanges(ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl checkedRow, bool isChecked)
        {
            //Find all rows that are using this row as an employee only mapping. Update if we need to be checked
            foreach (var control in fpanRowHolder.Controls.OfType<ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl>())
            {
                if (control.CovInfo.CoverageInfo.EmployeeOnlyGroupCoverage != null && control.CovInfo.CoverageInfo.EmployeeOnlyGroupCoverage.Code == checkedRow.CovInfo.CoverageInfo.Code)
                {
                    (control.Controls.Find("cbSelfInsured",true).First() as CheckBox).Checked = isChecked;
                }
            }
        }

        /// <summary>
        /// Finds the row whose code equals the string form of the given row's
        /// EmployeeOnlyGroupCoverage, then copies that row's self-insured flag to the given row's
        /// data and checkbox. First throws if no row matches.
        /// </summary>
        public void HandleSelfInsureWhenEmpOnlyMapChanges(ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl aCADynamicsMinimumCodeSetupRowControl)
        {
            if (fpanRowHolder.Controls.OfType<ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl>().First(a => a.CovInfo.CoverageInfo.Code == aCADynamicsMinimumCodeSetupRowControl.CovInfo.CoverageInfo.EmployeeOnlyGroupCoverage.ToString()).CovInfo.CoverageInfo.IsSelfInsuredCoverage)
            {
                aCADynamicsMinimumCodeSetupRowControl.CovInfo.CoverageInfo.IsSelfInsuredCoverage = true;
                aCADynamicsMinimumCodeSetupRowControl.cbSelfInsured.Checked = true;
            }
            else
            {
                aCADynamicsMinimumCodeSetupRowControl.CovInfo.CoverageInfo.IsSelfInsuredCoverage = false;
                aCADynamicsMinimumCodeSetupRowControl.cbSelfInsured.Checked = false;
                aCADynamicsMinimumCodeSetupRowControl.Update();
            }
        }
        #endregion

        /// <summary>
        /// The rows drawn here come from whatever the last InitializeCoverages call loaded. If
        /// loading substituted employee-only mappings, they are saved once here.
        /// </summary>
        private void AcaDynamicsMinimumCodeSetupControl2_Load(object sender, EventArgs e)
        {
            RedrawActiveCoverageInformations();
            if (this.FenagledEmployeeOnlyMapping)
            {
                SaveActiveCoverageInformations();
                this.FenagledEmployeeOnlyMapping = false;
            }


        }

        private void AcaDynamicsMinimumCodeSetupControl2_EnabledChanged(object sender, EventArgs e)
        {
            // Enabling the control clears the flag. If that happens before Load, the substituted
            // mappings are not saved by Load.
            if(this.Enabled)
            {
                this.FenagledEmployeeOnlyMapping = false;
            }
        }

        private void fpanRowHolder_Scroll(object sender, ScrollEventArgs e)
        {
            // Each row is told to drop its tooltip so a tip does not stay behind when its row
            // scrolls away.
            fpanRowHolder.Controls.OfType<ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl>().ToList().ForEach(a => a.killToolTip());
        }

        private void fpanRowHolder_MouseWheel(object sender, MouseEventArgs e)
        {
            // A wheel event with zero delta does not scroll, so the tooltips are left alone.
            if (e.Delta != 0)
            {
                fpanRowHolder.Controls.OfType<ACADynamicsMinimumCodeSetupControls.ACADynamicsMinimumCodeSetupRowControl>().ToList().ForEach(a => a.killToolTip());
            }
        }

    }


}
