/*
 * Reads company facts from an accounting SQL Server installation, runs update scripts in every
 * company database, and exports a fixed set of tables plus company data files as compressed
 * tab-separated files for upload. Init must run first: it stores the server, company database and
 * credentials, picks the edition, reads the installed version, and resolves the system database
 * name that later queries depend on. Most other members open a new connection through
 * GreatPlains.GetSqlConnection, using either the company database or the systemdb field.
 * RegistrationIsForPackage compares a package id with id lists fetched from the web service, and
 * it may rewrite the stored version as a year label and send it back to the service.
 * GetUploadFiles drives GetTablesToUpload and GetCompressedFile to build the upload set in a fresh
 * temporary folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using SyveTix;
using Syvetix.GSUtils;
using Syvetix.Registration;
using GSClientSecurityCommon;
using GSClientSecurityCommon.GSSecureService;
using Microsoft.Win32;

namespace Syvetix.SyvetixCenter
{
    /// <summary>
    /// One instance holds one connection context; before Init every connection field is null, so
    /// RegistrationIsForPackage rejects most ids and the SQL members fail or return their fallback
    /// values.
    /// </summary>
    public class GPCenterCore : ICenterCore3
    {
        /// <summary>
        /// Package identifier returned by ID. Init replaces it with args[0], and every
        /// SupportsPackage call overwrites it with the id checked, whether or not that id is
        /// supported.
        /// </summary>
        private string id = "GP8";
        /// <summary>
        /// System database used for SY01500 lookups and system-level exports. It starts as
        /// "DYNAMICS"; Init replaces it with the name GreatPlains.GetSystemDB resolves, or with the
        /// company database when SqlUtils.IsFAKEGP reports a single-database setup.
        /// </summary>
        private string systemdb = "DYNAMICS";
        /// <summary>
        /// Cache for CompanyName. companyRetrieved is set only after a lookup succeeds, so a failed
        /// lookup is tried again on the next read.
        /// </summary>
        private string companyName;
        private bool companyRetrieved;
        /// <summary>
        /// Set by SetParentCompanyID or SetRegistration. RegistrationIsForPackage pushes a version
        /// change to the service only when this is above zero.
        /// </summary>
        private int ParentCompanyID;
        private RegistrationInfo ri;
        /// <summary>
        /// Company database name from Init args[3]. It is also returned as CompanyID and used as
        /// the INTERID key in SY01500 queries.
        /// </summary>
        private string database;
        private string username;
        private string password;
        private string servername;
        /// <summary>
        /// Init stores the detected version here as invariant decimal text such as "12.0";
        /// RegistrationIsForPackage may replace it with a year label.
        /// </summary>
        private string gpversion;
        /// <summary>
        /// Comes from args[6] in Init, or else from a guess based on the SQL Server edition.
        /// </summary>
        private string gpedition;
        public GPCenterCore()
        {
            Syvetix.GSUtils.Logger.WriteToLog("Contsructor of GPCenterCore");
        }
        public string ExtraInformation
        {
            // Built from CompanyID and PackageDisplayName, so before Init the server, user and
            // company parts are empty. The password is not included.
            get { return "Connected to " + CompanyID + " on " + servername + " as " + username + ".  Package Info: " + PackageDisplayName; }
        }
        public string[] SupportedForms
        {
            // A new array is built on every read, so a caller that changes it does not affect
            // later reads.
            get{ return new string[]{"W2","1099","1098","1098T","1098C","W2G","1095C","1042S"}; }
        }
        public void SetParentCompanyID(int parentcompanyID)
        {
            ParentCompanyID = parentcompanyID;
        }
        /// <summary>
        /// Both values come from Init; before Init both are null.
        /// </summary>
        public void GetDatabaseInformationForUpdates(out string server, out string database)
        {
            server = servername;
            database = this.database;
        }
        public bool RegistrationIsForPackage(int packageid, string packagevendor, string packagename, string packageversion)
        {
            Logger.WriteToLog(String.Format("RegistrationIsForPackage(PackageID: {0}, PackageVendor: {1}, PackageName: {2}, PackageVersion: {3}) additionally the GPEdition: {4} and GPVersion: {5}", packageid, packagevendor, packagename, packageversion, gpedition, gpversion));
            // Any package id whose decimal text begins with "21", such as 21 or 2150, is accepted
            // before the version check and without any service call.
            if (packageid.ToString().StartsWith("21"))
            {
                return true;
            }
            // Without the version and edition set by Init, every other id is rejected here.
            if (gpversion == null || gpedition == null)
                return false;

            // Each call fetches both id lists from the service. A failing service call is not
            // caught and reaches the caller.
            GSService ws = new GSService("");
            int[] greatplainspackagesallowed = ws.GetAllAccountingPackagesByGroupingName("YOUR_SERVICE_KEY", "Great Plains");
            int[] darwinpackagesallowed = ws.GetAllAccountingPackagesByGroupingName("YOUR_SERVICE_KEY", "Darwin");

            bool found = false;

            // Stops at the first match; only a match in this list can trigger the version update
            // below.
            foreach (int b in greatplainspackagesallowed)
            {//F FIND THE MATCHING PACKAGE AMONG ALL THE GREAT PLAINS PACKAGES
                if (b == packageid)
                {
                    found = true;//IF WE HAVE A MATCH for MAYBE AN ACTUAL GP PACKAGE ENTRY
                    break;
                }
            }

            bool debgp = false;
            foreach (int b in darwinpackagesallowed)
                if (b == packageid)
                    debgp = true;

            // Normalizes the stored version: a bare major number gets ".0" (for example "10"
            // becomes "10.0"), then majors 11, 12, 14 and 16 become year labels, so "12.0" becomes
            // "2013". Because the field itself is changed, PackageDisplayName and ExtraInformation
            // show the label afterwards.
            if (!gpversion.Contains(".") && gpversion != "2010")
                gpversion = gpversion.Trim() + ".0";

            if (gpversion.StartsWith("11"))
                gpversion = "2010";

            if (gpversion.StartsWith("12"))
                gpversion = "2013";

            if (gpversion.StartsWith("14"))
                gpversion = "2015";

            if (gpversion.StartsWith("16"))
                gpversion = "2016";

            // Example: package version "2010", a stored version mapped to "2013", and
            // ParentCompanyID 42 send "2013" to the service for company 42. A match found only in
            // the second list never sends an update.
            if (found && packageversion != gpversion && ParentCompanyID > 0)
            {
                //if version doesn't match, lets change it.
                ws.UpdateCompanyAccountingPackage("YOUR_SERVICE_KEY", ParentCompanyID, gpversion, "Great Plains");
            }

            // The id is accepted when it appears in either service list.
            return found || debgp;
        }

        /// <summary>
        /// Splits a script file into batches and runs every batch, in file order, in each company
        /// database listed by SY01500 in the DYNAMICS catalog, logging in as sa. Example: the lines
        /// "A", "GO", "", "B" give the batches "A\n" and "B\n".
        /// </summary>
        public void RunNewSQL(string fname, string sapassword)
        {
            StreamReader sr = new StreamReader(fname);
            ArrayList updatestuff = new ArrayList();
            string s;
            string cursql = string.Empty;
            while ((s = sr.ReadLine()) != null)
            {
                // Blank lines are dropped, so they never appear inside a batch.
                if (s.Trim() == "")
                    continue;
                // A line starting with GO closes the current batch and is not sent itself, because
                // GO is a batch separator for client tools, not a T-SQL statement.
                if (s.StartsWith("GO"))
                {
                    updatestuff.Add(cursql);
                    cursql = string.Empty;
                    continue;
                }
                cursql += s + "\n";
            }
            // The last batch needs no GO line after it.
            if (cursql != string.Empty)
                updatestuff.Add(cursql);

            sr.Close();

            // A script that is empty or holds only blank lines returns before any connection is
            // opened.
            if (updatestuff.Count == 0)
                return;

            // This query always uses the fixed DYNAMICS catalog, not the systemdb field that Init
            // resolves.
            string sql = "SELECT INTERID FROM SY01500";
            SqlConnection acon = new SqlConnection("Data Source=" + servername + ";Integrated Security=no;Initial Catalog=DYNAMICS;User Id=sa;Password=" + sapassword + ";");
            try
            {
                using (acon)
                {
                    acon.Open();
                    SqlCommand comm = new SqlCommand(sql, acon);
                    SqlDataReader reader = comm.ExecuteReader();
                    while (reader.Read())
                    {
                        string cid = reader.GetString(0);
                        // Each company gets its own connection, because acon is busy with the open
                        // reader and cannot run other commands until the reader closes.
                        using (SqlConnection con = GreatPlains.GetSqlConnection(servername, cid, "sa", sapassword))
                        {
                            SqlCommand addcomm = new SqlCommand(string.Empty, con);
                            // Batches run in file order. The first failing batch stops the loop
                            // and reaches the outer catch, and batches already run in earlier
                            // databases are not undone.
                            foreach (string executenow in updatestuff)
                            {
                                addcomm.CommandText = executenow;
                                addcomm.ExecuteNonQuery();
                            }
                        }
                    }
                    reader.Close();
                }
            }
            catch (Exception e)
            {
                // On any failure the error is logged, the script file is deleted and the original
                // exception is rethrown. An error while logging or deleting is swallowed so that
                // it cannot replace the original exception.
                try
                {
                    Logger.WriteToLog(e, "Error attempting to update SQL.");
                    File.Delete(fname);
                }
                catch { }

                throw;
            }
        }
        /// <summary>
        /// Exports each table from GetTablesToUpload through GetCompressedFile, then adds
        /// compressed copies of .log, .dat and .xml files from the company data folders. Every path
        /// to upload is collected in filenames, and pb advances once per table.
        /// </summary>
        public void GetUploadFiles(string year, out ArrayList files, out ArrayList filenames, System.Windows.Forms.ProgressBar pb)
        {
            // A fresh GUID-named folder for each call keeps the FileMode.CreateNew in
            // GetCompressedFile from colliding with files left by earlier runs.
            string dirname = Path.Combine(Path.GetTempPath(), "Upload " + Guid.NewGuid().ToString());
            Directory.CreateDirectory(dirname);
            // files is always returned as null; the upload paths are passed back only through
            // filenames.
            files = null;
            filenames = new ArrayList();
            // A stand-alone bar is created when none is passed, so the progress calls below need
            // no null checks.
            if (pb == null)
                pb = new System.Windows.Forms.ProgressBar();
            pb.Value = 0;


            #region Compact All Files
            try
            {
                using (SqlConnection sql = GreatPlains.GetSqlConnection(servername, database, username, password))
                {
                    ArrayList tables = GetTablesToUpload();
                    pb.Maximum = tables.Count;
                    // The filters use the year before the requested one, so "2016" becomes "2015"
                    // and the prior year's rows are included. A year that does not parse is placed
                    // into the WHERE text unchanged.
                    string yearwhere = year;
                    try
                    {
                        int intyear = int.Parse(year);
                        intyear--;
                        yearwhere = intyear.ToString();
                    }
                    catch { }
                    // Each table has its own try block, so a failing table is logged and skipped,
                    // and the bar still advances.
                    foreach (string table in tables)
                    {
                        try
                        {
                            string whereclause = string.Empty;
                            bool usesystemdb = false;
                            // System-level tables are read from systemdb, and the rest from the
                            // company database with an optional year filter. The order of tests
                            // matters: UPR10109, UPR10110 and UPR10111 are tested before the
                            // UPR101 prefix, which would otherwise give them the RPTNGYR filter.
                            // UPR00900 needs an exact match. A table that matches no test is
                            // exported in full.
                            if (table.StartsWith("SY01500") || table.StartsWith("DU") || table.StartsWith("GSCOMBINE") || 
                                table.StartsWith("UPR41301") || table.StartsWith("GS_AcaAggGroupCompanies") ||
                                table.StartsWith("GS_AcaAggGroups") || table.StartsWith("GS_AcaAggMeasurementGroups") ||
                                table.StartsWith("GS_AcaReportingCompany"))
                                usesystemdb = true;
                            else if (table.StartsWith("UPR303") || table.StartsWith("PM00202") || table == "UPR00900")
                                whereclause = "WHERE YEAR1 >= " + yearwhere;
                            else if (table.StartsWith("CM20200"))
                                whereclause = "WHERE YEAR(TRXDATE) >= " + yearwhere;
                            else if (table.StartsWith("UPR30100"))
                                whereclause = "WHERE YEAR(CHEKDATE) >= " + yearwhere;
                            else if (table.StartsWith("GL20000"))
                                whereclause = "WHERE OPENYEAR >= " + yearwhere;
                            else if (table.StartsWith("UPR10111") || table.StartsWith("UPR10109") || table.StartsWith("UPR10110"))
                                whereclause = "WHERE YEAR1 >= " + yearwhere;
                            else if (table.StartsWith("UPR101"))
                                whereclause = "WHERE RPTNGYR >= " + yearwhere;


                            // Every table sets its database, so a failed system table leaves
                            // the next one reading from the right place.
                            sql.ChangeDatabase(usesystemdb ? systemdb : database);

                            
                            // The .dat path is added even when the table does not exist in that
                            // database, in which case the file holds no rows.
                            string raw = GetCompressedFile(dirname, table, whereclause, sql, pb);
                            filenames.Add(raw);

                            // Switches back to the company database after a system table.
                            if(usesystemdb)
                                sql.ChangeDatabase(database);
                        }
                        catch (Exception ex)
                        {
                            Logger.WriteToLog(ex, "Unable to upload the table " + table);
                        }

                        pb.Increment(1);
                        // Pumps the message loop every fifth table so that a UI-thread caller
                        // stays responsive during the export.
                        if (pb.Value % 5 == 0) System.Windows.Forms.Application.DoEvents();

                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the per-table blocks, such as opening the connection,
                // reach this point. They are wrapped, and files already written stay in the
                // temporary folder.
                throw new Exception("Error while collecting information to send to Syvetix.", ex);
            }
            #endregion

            #region Get Any "Company-Specific" Extensions to upload

            // Extensions are compared after lowercasing, so "REPORT.LOG" also matches.
            ArrayList uploadextensions = new ArrayList();
            uploadextensions.Add(".log");
            uploadextensions.Add(".dat");
            uploadextensions.Add(".xml");
            try
            {
                // Only the direct subfolders of GSDATA\<CompanyID> are searched. Files that sit
                // directly in that folder or deeper in the tree are not collected.
                string innercompanydir = GeneralProperties.TORVORIOCorePath + "\\GSDATA\\" + CompanyID;
                        Logger.WriteToLog(string.Format("looking for filedirs to upload in {0}", innercompanydir));
                if (Directory.Exists(innercompanydir))
                {
                        Logger.WriteToLog(string.Format("Found {0} filedirs", Directory.GetDirectories(innercompanydir).Length));
                    foreach (string inner in Directory.GetDirectories(innercompanydir))
                    {
                        foreach (string file in Directory.GetFiles(inner))
                        {
                            if (uploadextensions.Contains(Path.GetExtension(file).ToLower()))
                            {
                                // A failure on one file is logged and skipped; a failure of the
                                // whole section is also only logged, so the table files collected
                                // earlier are still returned.
                                try
                                {
                                        Logger.WriteToLog(string.Format("Attempting to compress and add {0} to filenames", file));
                                    // Each subfolder gets its own folder, so equal file names do not collide.
                                    string tmpfile = Path.Combine(dirname, Path.GetFileName(inner), Path.GetFileName(file));
                                    Directory.CreateDirectory(Path.GetDirectoryName(tmpfile));
                                    Utils.Compress(file, tmpfile);
                                    filenames.Add(tmpfile);
                                }
                                catch (Exception captureerror)
                                {
                                    Logger.WriteToLog("Error collecting extension-specific upload files", captureerror);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception genex)
            {
                Logger.WriteToLog("Overall error collecting upload files", genex);
            }

            #endregion
        }

        /// <summary>
        /// Writes the rows of one table, filtered by whereclause, through con's current database to
        /// a tab-separated .raw file, compresses it into a matching .dat file, deletes the .raw
        /// file and returns the .dat path.
        /// </summary>
        private string GetCompressedFile(string targetDirectory, string table, string whereclause, SqlConnection con, System.Windows.Forms.ProgressBar prog)
        {
            if (prog == null)
                prog = new System.Windows.Forms.ProgressBar();
            // FileMode.CreateNew throws if the file already exists, which is why GetTablesToUpload
            // removes duplicate names and each GetUploadFiles call uses its own folder.
            string raw = Path.Combine(targetDirectory, table + ".raw");
            string zipped;
            using (FileStream rawFile = new FileStream(raw, FileMode.CreateNew))
            {
                // Checks that the name is a user table in the current database. If it is not, the
                // .raw file stays empty but is still compressed and returned.
                string checksql = "select count(name) from sysobjects where xtype = 'U' and name = '" + table + "'";
                using (SqlCommand cmm = new SqlCommand(checksql, con))
                {
                    System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();
                    timer.Start();
                    bool uploadFailed = false;
                    try
                    {
                        if (SqlUtils.ExecuteScalarInt(cmm) > 0)
                        {
                            checksql = "SELECT * FROM " + table + " " + whereclause;
                            cmm.CommandText = SqlUtils.GetCountSql(checksql);
                            cmm.CommandText = checksql;
                            using (SqlDataReader r = cmm.ExecuteReader())
                            {
                                using (StreamWriter write = new StreamWriter(rawFile))
                                {
                                    // The first line holds the column names, separated by tabs,
                                    // with no trailing tab.
                                    for (int x = 0; x < r.FieldCount; x++)
                                    {
                                        write.Write(r.GetName(x));
                                        if (x < r.FieldCount - 1)
                                            write.Write("\t");
                                    }
                                    write.WriteLine();
                                    while (r.Read())
                                    {
                                        for (int x = 0; x < r.FieldCount; x++)
                                        {
                                            // Each value is written through ToString, so DBNull
                                            // becomes an empty field.
                                            write.Write(r.GetValue(x).ToString());
                                            if (x < r.FieldCount - 1)
                                                write.Write("\t");
                                        }
                                        write.WriteLine();
                                    }

                                }
                            }
                        }
                    }
                    catch (Exception except)
                    {
                        Logger.WriteToLog(except, "Error occurred collecting data for " + table);
                        uploadFailed = true;
                    }

                    // The elapsed time is logged only on failure; the integer division truncates,
                    // so 2500 ms is logged as 2.
                    timer.Stop();
                    if (uploadFailed)
                        Logger.WriteToLog(string.Format("The elapsed seconds during the errored data upload for table {0} was {1}", table, timer.ElapsedMilliseconds / 1000));
                }
            }

            // The .dat file is made even after a failed read, so it may hold a partial table.
            zipped = raw.Replace(".raw", ".dat");
            Utils.Compress(raw, zipped);
            File.Delete(raw);
            return zipped;
        }

        /// <summary>
        /// Builds the export list. Some names are added more than once, and the final loop keeps
        /// only the first occurrence of each.
        /// </summary>
        private ArrayList GetTablesToUpload()
        {
            ArrayList retval = new ArrayList();
            List<string> tables = new List<string>();
            tables.Add("UPR00100");
            tables.Add("UPR00102");
            tables.Add("UPR00300");
            tables.Add("UPR00400");
            tables.Add("UPR00500");
            tables.Add("UPR00600");
            tables.Add("UPR00700");
            tables.Add("UPR00800");
            tables.Add("UPR00900");
            tables.Add("UPR00901");
            tables.Add("UPR10101");
            tables.Add("UPR10103");
            tables.Add("UPR10104");
            tables.Add("UPR10105");
            tables.Add("UPR10106");
            tables.Add("UPR10107");
            tables.Add("UPR30100");
            tables.Add("UPR30301");
            tables.Add("UPR40100");
            tables.Add("UPR40101");
            tables.Add("UPR40300");
            tables.Add("UPR40301");
            tables.Add("UPR40500");
            tables.Add("UPR40600");
            tables.Add("UPR40800");
            tables.Add("UPR40900");
            tables.Add("UPR41200");
            tables.Add("UPR41400");
            tables.Add("UPR41401");
            tables.Add("UPR10109");
            tables.Add("UPR10110");
            tables.Add("UPR10111");
            tables.Add("UPR00111");
            tables.Add("UPR40105");
            tables.Add("UPR10100");

            tables.Add("DU000020");


            tables.Add("SY00300");
            tables.Add("SY00100");
            tables.Add("SY00600");
            tables.Add("SY01200");
            tables.Add("SY01500");


            tables.Add("PM00100");
            tables.Add("PM00200");
            tables.Add("PM00202");
            tables.Add("PM00300");
            tables.Add("PM00204");
            tables.Add("PM40104");
            tables.Add("EX010130");
            tables.Add("TFPMVendor1099PaymentDtl");
            tables.Add("TFGLObjectLevel3Mstr");
            tables.Add("TFPMVendorMstrExt");
            tables.Add("TFPMLegalText");
            tables.Add("GL40200");

            tables.Add("B3900400");
            tables.Add("B3900100");
            tables.Add("B3900208");

            tables.Add("B3980100");
            tables.Add("B3980104");
            tables.Add("B3980107");
            tables.Add("B3980108");
            tables.Add("B3980109");
            tables.Add("B3980110");
            tables.Add("B3980111");
            tables.Add("B3980200");
            tables.Add("B3980230");
            tables.Add("B3940101");
            tables.Add("B3900100");
            tables.Add("B3900200");
            tables.Add("BSSI0200");
            tables.Add("PM10200");
            tables.Add("PM20000");
            tables.Add("PM30300");
            tables.Add("PM30200");
            tables.Add("B3900204");
            tables.Add("B3920200");
            tables.Add("B3920001");
            tables.Add("B3990000");

            tables.Add("HRDEP022");
            tables.Add("HR2EMP02");

            tables.Add("GS401KMAP");
            tables.Add("GS940CAPTURE");
            tables.Add("GS941CAPTURE");
            tables.Add("GSHASH");
            tables.Add("GSLOCALIDS");
            tables.Add("GSLOCALMAP");
            tables.Add("GSOTHERDEDMAP");
            tables.Add("GSWORKSITES");
            tables.Add("GSNJW2");
            tables.Add("GSNONEMPCLASSES");
            tables.Add("GSOFFICERS");
            tables.Add("GSOWNERS");
            tables.Add("GSSUTACAPTURE");
            tables.Add("GSTAXDEPOSITS");
            tables.Add("GSSPECIALINFO");
            tables.Add("GSPCNSJOBS");
            tables.Add("GSSQLUPDATES");
            tables.Add("GS1099");
            tables.Add("GSBS1099");
            tables.Add("GSVENDORCLASSMAP");
            tables.Add("GSJOBCLASSMAP");
            tables.Add("GSCOMBINE");
            tables.Add("GSPAYMENTINFOS");
            tables.Add("GSPAYMENTACCOUNTS");
            tables.Add("GSREPORTINGUNITMAP");
            tables.Add("GSEEOLOCATIONS");
            tables.Add("UPR30300");
            tables.Add("GL20000");
            tables.Add("GL00100");
            tables.Add("GSHSSUTACAPTURE");
            tables.Add("GSHSFUTACAPTURE");
            tables.Add("GSACT32HASH");
            tables.Add("gslmapping");
            tables.Add("GSEMPLOYEELOCATIONCHANGES");
            tables.Add("GSEmployeeFutaWages");
            tables.Add("GSEmployeeAddressHistory");
            tables.Add("GSCompanyAddress");
            tables.Add("GSEEAddressHistoryChecksums");
            tables.Add("GSPaystubAddressHistory");
            tables.Add("GSPayStubAddressMap");

            /* ACA_DATA */
            tables.Add("GS_AcaEligibilityDetail");
            tables.Add("GS_AcaEligibilitySettings");
            tables.Add("GS_AcaEligibilityStatuses");
            tables.Add("GS_AcaMeasurementGroups");
            tables.Add("GS_AcaMeasurementGroupValues");

            tables.Add("BE020230");
            tables.Add("BE011031");
            tables.Add("APR_APR30300");

            tables.Add("DD30100");
            tables.Add("DD30101");

            tables.Add("UPR30200");
            tables.Add("CM20200");
            tables.Add("CM00100");
            tables.Add("HRPOS022");

            tables.Add("HREXTR12");

            #region extended scope data for log scanner.

            tables.Add("SY00600");
            tables.Add("SY01200");
            tables.Add("UPR00100");
            tables.Add("UPR00102");
            tables.Add("UPR00111");
            tables.Add("UPR00300");
            tables.Add("UPR00400");
            tables.Add("UPR00500");
            tables.Add("UPR00501");
            tables.Add("UPR00600");
            tables.Add("UPR00700");
            tables.Add("UPR00800");
            tables.Add("UPR00900");
            tables.Add("UPR10207");
            tables.Add("UPR30100");
            tables.Add("UPR30300");
            tables.Add("UPR30301");
            tables.Add("UPR40100");
            tables.Add("UPR40800");
            tables.Add("UPR40900");
            tables.Add("UPR40600");
            tables.Add("UPR41400");
            tables.Add("UPR41401");
            tables.Add("gslmapping");
            tables.Add("GSACT32HASH");
            tables.Add("GSEMPLOYEELOCATIONCHANGES");
            tables.Add("GSEMPLOYEEADDRESSCHANGES");
            tables.Add("GSWorkLocationChecksums"); // added for pc nav
            tables.Add("GSDPIChecksums"); // added for pc nav
            tables.Add("GO_TAXCODEMAPPING");
            tables.Add("TWUPR00100");
            tables.Add("GSHASH");
            tables.Add("GSAUDITTRAIL");
            tables.Add("GSEVENTLOG");
            tables.Add("GSSQLUPDATES");

            // tables added for PC Navigator (cross-functional)
            tables.Add("GS_EmployeeSickLeaveInfo");
            tables.Add("GS_SickLeaveBegEndBalance");
            tables.Add("GS_SickLeaveBeginningBalances");
            tables.Add("GS_SickLeaveEmployeeMainCodeInfo");
            tables.Add("GS_SickLeaveEmployeeTimeOffCodeInfo");
            tables.Add("GS_SickLeaveEmployeeTimeOffInfo");
            tables.Add("GS_SickLeaveLocals");
            tables.Add("GS_SickLeavePayrollBegEndBalance");
            tables.Add("GS_SickLeaveResults");
            tables.Add("GS_SickLeaveRuleAccrualCodes");
            tables.Add("GS_SickLeaveRuleSettings");
            tables.Add("GS_SickPayCodes");
            tables.Add("GS_YTDSickLeaveUsed");
            tables.Add("GS_SickLeaveLocations");
            tables.Add("GS_EEWorkLocationHistory"); // added for pc nav
            tables.Add("GS_WorkLocationPayStubMap"); // added for pc nav
            tables.Add("GS_WorkLocationPayHistoryView"); // added for pc nav
            tables.Add("GS_EmployeeSickRules");
            tables.Add("GS_EmployeeHoursWorkedInfo");
            tables.Add("GS_EmployeeRuleHoursWorkedInfo");
            tables.Add("GSCompanyView"); // added for pc nav

            // tables added for acaflow
            tables.Add("GS_Aca1095");
            tables.Add("GS_Aca1095Dependents");
            tables.Add("GS_AcaBenefitCodes");
            tables.Add("GS_AcaDependentCoverages");
            tables.Add("GS_AcaDependents");
            tables.Add("GS_AcaEligibilityDetail");
            tables.Add("GS_AcaEligibilitySettings");
            tables.Add("GS_AcaEligibilityStatuses");
            tables.Add("GS_AcaEmployeeCoverageResults");
            tables.Add("GS_AcaMeasurementGroups");
            tables.Add("GS_AcaMeasurementGroupValues");
            tables.Add("GS_AcaPayrollBenefitHistory");
            tables.Add("GS_AcaAggGroupCompanies");
            tables.Add("GS_AcaAggGroups");
            tables.Add("GS_AcaAggMeasurementGroups");
            tables.Add("GS_AcaAggSafeHarborGroups");
            tables.Add("GS_AcaAggSafeHarborGroupValues");
            tables.Add("GS_AcaAggSafeHarborPayCodes");
            tables.Add("BE011031");
            tables.Add("BE020230");
            tables.Add("BE010130"); // fringe benefit amounts setup per employee (used instead of benefit codes associated with transactions)
            tables.Add("HR2BEN10"); // array benefit codes
            tables.Add("AHRTA330"); // benefit transaction codes 
            tables.Add("EX010130"); // employee detailed table--contains 1095 checkbox values
            tables.Add("TATM0130"); // attendance code tables and fields--used to show hours breakdown
            tables.Add("TATM1030"); // clocked time calculation results
            tables.Add("TATX1030"); // tax benefit amounts

            #endregion

            #region CHC 101 upload - bug/task#5248
            tables.Add("UPR10200");
            tables.Add("UPR10202");
            tables.Add("UPR10203");
            tables.Add("UPR10204");
            tables.Add("UPR10205");
            tables.Add("UPR10206");
            tables.Add("UPR10207");
            tables.Add("UPR10209");
            #endregion

            // The de-duplication keeps first-occurrence order, which is the export order, and the
            // resulting count becomes the progress bar maximum. Contains compares names
            // case-sensitively.
            foreach (string t in tables)
            {
                if (!retval.Contains(t))
                    retval.Add(t);
            }
            return retval;
        }

        #region ICenterCore Members

        /// <summary>
        /// The company identifier is the company database name given to Init.
        /// </summary>
        public string CompanyID
        {
            get { return database; }
        }

        public string VersionString
        {
            get { FileVersionInfo version = FileVersionInfo.GetVersionInfo(typeof(GPCenterCore).Assembly.Location); return version.FileMajorPart.ToString() + "." + version.FileMinorPart.ToString() + "." + version.FileBuildPart.ToString() + "." + version.FilePrivatePart.ToString(); }
        }

        public string EIN
        {
            get
            {

                try
                {
                    // Reads the largest TAXREGTN for this company's INTERID from systemdb. The
                    // result is trimmed; when no row matches, MAX yields NULL and the property
                    // returns an empty string, and any failure, such as a connection error,
                    // returns null.
                    string retval = "SELECT MAX(TAXREGTN) FROM SY01500 WHERE INTERID = @interid";
                    using (SqlConnection sql = GreatPlains.GetSqlConnection(servername, systemdb, username, password))
                    {
                        SqlCommand cmm = new SqlCommand(retval, sql);
                        cmm.Parameters.AddWithValue("@interid", database ?? string.Empty);
                        retval = string.Empty;
                        if ((cmm.ExecuteScalar() != null) && (cmm.ExecuteScalar() != DBNull.Value))
                            retval = cmm.ExecuteScalar().ToString().Trim();
                        return retval;
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return null;
                }
            }
        }

        public string CompanyName
        {
            get
            {
                try
                {
                    // After one successful lookup the cached value is returned without querying
                    // again.
                    if (!companyRetrieved)
                    {
                        using (SqlConnection sql = GreatPlains.GetSqlConnection(servername, systemdb, username, password))
                        {
                            // Single quotes in the database name are doubled before the name is
                            // placed in the SQL text; a null name matches an empty INTERID.
                            companyName = SqlUtils.ExecuteAndGetString("SELECT CMPNYNAM FROM SY01500 WHERE INTERID = '" + (database ?? string.Empty).Replace("'", "''") + "'", sql);
                            companyRetrieved = true;
                        }
                    }
                    return companyName;
                }
                catch { return null; }
            }
        }

        public void SetRegistration(object ri)
        {
            try
            {
                ParentCompanyID = ((RegistrationInfo)ri).ParentCompanyID;
                this.ri = (RegistrationInfo)ri;
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "Error while getting the parentcompanyid from the registration call.");
            }

            if (this.ri == null)
                return;
            #region Get Sql Server Version
            try
            {
                using (SqlConnection con = GreatPlains.GetSqlConnection(servername, database, username, password))
                {
                    GSService ws = new GSService("");

                    SqlCommand comm = new SqlCommand("SELECT @@VERSION", con);
                    try
                    {
                        string version = (string)comm.ExecuteScalar();
                        Logger.WriteToLog("SqlServerVersion: " + version);

                        ws.LogSqlServerVersion("YOUR_SERVICE_KEY", this.ri.ParentCompanyID, version);
                    }
                    catch (Exception)
                    {
                        Logger.WriteToLog("Error while logging sql server version.");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog("Error checking for old GS patch of financial transactions from YE patch ('GS Insert' vs 'GS Insert 2' in CM20200 table)", ex);
            }

            #endregion
            #region Start Your Engines
            try
            {
                new System.Threading.Thread(LTVoyeur).Start();
            }
            catch (Exception ex) { Logger.WriteToLog(ex, "Error while starting LT thread."); }
            #endregion
        }

        public int ZipCode
        {
            get
            {
                int retval = 0;
                try
                {
                    // Reads the company ZIP from SY01500 in systemdb. A missing row, any error, or
                    // text that does not parse all give 0.
                    using (SqlConnection sql = GreatPlains.GetSqlConnection(servername, systemdb, username, password))
                    {
                        SqlCommand cmm = new SqlCommand("SELECT ZIPCODE FROM SY01500 WHERE INTERID = @interid", sql);
                        cmm.Parameters.AddWithValue("@interid", database ?? string.Empty);
                        SqlDataReader reader = cmm.ExecuteReader();
                        if (reader.Read())
                        {
                            string zipcode = reader["zipcode"].ToString();
                            // Keeps the text before the first hyphen: "53202-1234" becomes "53202"
                            // and then 53202. Text such as "K1A 0B1" fails TryParse and leaves 0.
                            if (zipcode.IndexOf("-") != -1)
                                zipcode = zipcode.Substring(0, zipcode.IndexOf("-")).Replace("-", "");

                            Int32.TryParse(zipcode, out retval);

                        }
                        reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return retval;
            }
        }

        /// <summary>
        /// Returns the earliest UPR00100 STRTDATE on or after cutoff in the company database. MIN
        /// yields DBNull when no row qualifies, which gives DateTime.MinValue. The cutoff goes into
        /// the SQL text in the current culture's short date format, and errors are not caught.
        /// </summary>
        public DateTime GetFirstHireAfter(DateTime cutoff)
        {
            DateTime retval = DateTime.MinValue;
            string sql = "SELECT MIN(STRTDATE) FROM UPR00100 WHERE STRTDATE >= '" + cutoff.ToShortDateString() + "'";
            using (SqlConnection con = GreatPlains.GetSqlConnection(servername, database, username, password))
            {
                SqlCommand comm = new SqlCommand(sql, con);
                if (comm.ExecuteScalar() == DBNull.Value)
                {
                    retval = DateTime.MinValue;
                }
                else
                    retval = (DateTime)comm.ExecuteScalar();
            }
            return retval;
        }

        
        public string ID
        {
            get { return id; }
        }

        public string PackageDisplayName
        {
            get
            {
                try
                {
                    // With edition "Standard" and version "2013" this gives the fixed prefix
                    // followed by " Standard 2013". A null edition or version becomes empty text
                    // in the concatenation.
                    return "Dynamics GP " + gpedition + " " + gpversion;
                }
                catch { }
                return "Dynamics GP";
            }
        }

        public bool SupportsPackage(string ID)
        {
            // The id is stored before the test, so ID reports the last id checked even when it is
            // not in the list of six accepted ids.
            id = ID;
            return (ID == "GP75" || ID == "GP8" || ID=="GP7" || ID=="GP9" || ID== "GP10" || ID == "SBM");
        }

        public string DisplayName
        {
            get { return "Dynamics GP Core"; }
        }

        public string UpdateKey
        {
            get { return "SyvetixCenter\\GPCenter"; }
        }

        /// <summary>
        /// One ODBC data source found in the registry, used only for the diagnostic log in Init.
        /// ToString gives, for example, DSN:'Main' DRV:'SQL Server' SVR:'HOST' REG:'LocalMachine'
        /// followed by " x64" when Wow6432Node is set.
        /// </summary>
        public class OdbcSqlDataSource
        {
            public string DsnName { get; set; }
            public string DriverName { get; set; }
            public string ServerName { get; set; }
            public string RegistryHKEY { get; set; }
            public bool Wow6432Node { get; set; }
            public override string ToString()
            {
                string retval = String.Format("DSN:'{0}' DRV:'{1}' SVR:'{2}' REG:'{3}'{4}", DsnName ?? string.Empty, DriverName ?? string.Empty, ServerName ?? string.Empty, RegistryHKEY ?? string.Empty, (Wow6432Node) ? " x64" : "");
                return retval;
            }
        }

        /// <summary>
        /// Reads an ODBC.INI key, whose "ODBC Data Sources" subkey maps each DSN name to its driver
        /// name. A null key or any error returns the entries gathered so far.
        /// </summary>
        private List<OdbcSqlDataSource> GetOdbcSqlDataSourcesFromRegistryODBC_INIKey(RegistryKey Registry_ODBC_INI, bool wow6432Node)
        {
            List<OdbcSqlDataSource> retval = new List<OdbcSqlDataSource>();
            if (Registry_ODBC_INI != null)
            {
                try
                {
                    RegistryKey regkey_dsnNames = Registry_ODBC_INI.OpenSubKey("ODBC Data Sources", false);
                    if (regkey_dsnNames != null)
                    {
                        foreach (string valName in regkey_dsnNames.GetValueNames())
                        {
                            string valValue = regkey_dsnNames.GetValue(valName).ToString();
                            // The driver name must contain "SQL" with that exact letter case, so a
                            // driver name written only in lower case is skipped.
                            if (valValue.Contains("SQL"))
                            {//IF IT CONTAINS THE STRING "SQL", just a quick estimate that it might be SQL Server
                                OdbcSqlDataSource o = new OdbcSqlDataSource()
                                {
                                    DsnName = valName,
                                    DriverName = valValue,
                                    Wow6432Node = wow6432Node,
                                    RegistryHKEY = Registry_ODBC_INI.Name.StartsWith(Registry.CurrentUser.Name) ? "CurrentUser" : "LocalMachine"
                                };
                                try
                                {
                                    // The server comes from the DSN's own subkey value "Server".
                                    // If it is missing or unreadable, ServerName stays null and
                                    // the entry is still added.
                                    RegistryKey regkey_subkeyname = Registry_ODBC_INI.OpenSubKey(o.DsnName, false);
                                    foreach (string subkeyname in Registry_ODBC_INI.OpenSubKey(o.DsnName, false).GetValueNames())
                                    {
                                        if (subkeyname == "Server")
                                        {
                                            o.ServerName = regkey_subkeyname.GetValue(subkeyname).ToString();
                                            break;
                                        }
                                    }
                                }
                                catch { }
                                retval.Add(o);
                            }
                        }
                    }
                }
                catch { }
            }

            return retval;
        }

        /// <summary>
        /// Collects SQL-looking DSNs from four places in this order: machine, user, machine
        /// Wow6432Node and user Wow6432Node. The same DSN can appear more than once when several
        /// views hold it.
        /// </summary>
        public List<OdbcSqlDataSource> GetOdbcSqlSources()
        {
            List<OdbcSqlDataSource> retval = new List<OdbcSqlDataSource>();
            bool Has_Wow6432NodeAppended = false;
            try
            {
                Registry.LocalMachine.OpenSubKey("Wow6432Node", false);
                Has_Wow6432NodeAppended = true;
            }
            catch { }

            try
            {
                RegistryKey Registry_ODBC_INI = Registry.LocalMachine.OpenSubKey(@"Software\ODBC\ODBC.INI", false);
                retval.AddRange(GetOdbcSqlDataSourcesFromRegistryODBC_INIKey(Registry_ODBC_INI, false));
            }
            catch { }

            try
            {
                RegistryKey Registry_ODBC_INI = Registry.CurrentUser.OpenSubKey(@"Software\ODBC\ODBC.INI", false);
                retval.AddRange(GetOdbcSqlDataSourcesFromRegistryODBC_INIKey(Registry_ODBC_INI, false));
            }
            catch { }

            // When a Wow6432Node path is absent, OpenSubKey gives null and the helper adds nothing
            // for that location.
            if (Has_Wow6432NodeAppended)
            {
                try
                {
                    RegistryKey Registry_ODBC_INI = Registry.LocalMachine.OpenSubKey(@"Wow6432Node\Software\ODBC\ODBC.INI", false);
                    retval.AddRange(GetOdbcSqlDataSourcesFromRegistryODBC_INIKey(Registry_ODBC_INI, true));
                }
                catch { }


                try
                {
                    RegistryKey Registry_ODBC_INI = Registry.CurrentUser.OpenSubKey(@"Wow6432Node\Software\ODBC\ODBC.INI", false);
                    retval.AddRange(GetOdbcSqlDataSourcesFromRegistryODBC_INIKey(Registry_ODBC_INI, true));
                }
                catch { }
            }
            return retval;
        }

        public void Init(string[] args)
        {

            // Expected arguments: 0 package id, 1 update-only flag (logged only), 2 server, 3
            // company database, 4 user, 5 password, and an optional 6 edition. Fewer than six
            // arguments throw before any logging.
            id = args[0];
            string updateonly = args[1];
            servername = args[2];
            database = args[3];
            username = args[4];
            password = args[5];
            // An unsupported id throws VersionNotFoundException before any connection is opened.
            if (!SupportsPackage(id))
                throw new VersionNotFoundException("ID Mismatch.  Mine: " + ID + ", Passed in: " + id);

            Logger.WriteToLog("Am Initing for " + id);

            // The password is left out of this log entry.
            StringBuilder initparams = new StringBuilder();
            initparams.AppendLine("GP8CenterCore.dll has been initialized with the following parameters (they may be case sensitive):");
            initparams.AppendLine();
            initparams.AppendLine("ServerName: " + servername);
            initparams.AppendLine("Database: " + database);
            initparams.AppendLine("UserName: " + username);
            initparams.AppendLine("UpdateOnly: " + updateonly);
            Logger.WriteToLog(initparams.ToString());

            // Log's SQL ODBC Data Source's on the user's PC
            List<OdbcSqlDataSource> sqlsrcs = GetOdbcSqlSources();
            string casewarning = null;
            StringBuilder odbcsourceinf = new StringBuilder();
            odbcsourceinf.AppendLine("The following SQL ODBC Data Sources exist on this system that GP could be using:");
            odbcsourceinf.AppendLine();
            foreach (OdbcSqlDataSource o in sqlsrcs)
            {
                odbcsourceinf.AppendLine(o.ToString());
                // Flags a DSN whose server equals the given server name except for letter case;
                // only the last such DSN is reported. A null ServerName never matches.
                if (string.Compare(o.ServerName, servername, StringComparison.CurrentCultureIgnoreCase) == 0 && string.Compare(o.ServerName, servername, StringComparison.CurrentCulture) != 0)
                {
                    casewarning = string.Format("*** There is a possible case problem between the DSN '{0}' SRV '{1}' and the passed in ServerName: {2}. ***", o.DsnName, o.ServerName, servername);
                }
            }
            Logger.WriteToLog(odbcsourceinf.ToString());
            if (casewarning != null)
                Logger.WriteToLog(casewarning);

            using (SqlConnection con = GreatPlains.GetSqlConnection(servername, database, username, password))
            {
                SqlCommand cmm = new SqlCommand("SELECT SERVERPROPERTY ('edition')", con);

                // An explicit edition argument wins; otherwise "Professional" is assumed unless
                // the SQL Server edition text contains "DESKTOP", which changes it to "Standard".
                if (args.Length > 6)
                {
                    gpedition = args[6];
                    Logger.WriteToLog("CNK file told us GP Edition was " + gpedition);
                }
                else
                {
                    gpedition = "Professional";
                    Logger.WriteToLog("CNK file didn't tell us what GP version they're on.  Assuming Professional");
                    try
                    {
                        string edition = (string)cmm.ExecuteScalar();
                        if (edition != null && edition.ToUpper().IndexOf("DESKTOP") != -1)
                        {
                            gpedition = "Standard";
                            Logger.WriteToLog("SQL variables told us they were on MSDE.  Setting GP version to Standard");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteToLog(ex, "Could not execute SELECT SERVERPROPERTY ('edition') on this SQL server.  Couldnt figure out edition.");
                    }
                }

                Logger.WriteToLog("About to try and see if they have a PRODID column in their DU000020 table.");
                // Counts PRODID columns on DU000020 in the system database, because the version
                // query below adds that column only when it exists.
                cmm.CommandText = "select count(*) from " + GreatPlains.GetSystemDB(CompanyID, con) + ".dbo.sysobjects so inner join " + GreatPlains.GetSystemDB(CompanyID, con) + ".dbo.syscolumns sc on sc.id = so.id where so.name = 'DU000020' and sc.name = 'PRODID'";
                // In the single-database setup, the "DYNAMICS.dbo." qualifiers are removed so that
                // the query runs against the connected database.
                if (SqlUtils.IsFAKEGP(con))
                {
                    // fakeGP doesn't have different systemdb - it's all one database
                    cmm.CommandText = cmm.CommandText.Replace("DYNAMICS.dbo.", "");
                }

                int PRODID_Checker = (int)cmm.ExecuteScalar();
                Logger.WriteToLog("We needed to make sure their version of the DU000020 table had a PRODID column because if fluctuates in versions of GP.  The count from sysobjects returned " + PRODID_Checker.ToString());

                // Builds the query that returns one "major.minor" text per DU000020 row for this
                // company, plus PRODID when the column exists. CompanyID goes in through
                // SqlUtils.SqlPrep.
                cmm.CommandText = "select ltrim(rtrim(versionMajor)) + '.' + ltrim(rtrim(versionMinor))" + ((PRODID_Checker > 0)? ", du.PRODID" : "" ) +
                    " from " + GreatPlains.GetSystemDB(CompanyID, con) + ".dbo.DU000020 du inner join " + GreatPlains.GetSystemDB(CompanyID, con) + ".dbo.SY01500 sy on sy.CMPANYID = du.companyID where sy.INTERID = " + SqlUtils.SqlPrep(CompanyID);

                // systemdb is fixed here, and EIN, CompanyName, ZipCode and GetUploadFiles read it
                // afterwards.
                if (SqlUtils.IsFAKEGP(con))
                {
                    // fakeGP doesn't have systemdb, it's all one database - systemdb is problematic in the way it queries DU000020 on other installations
                    //    Even with parameterized queries, if you don't specify the database, it falls back to the logged-in instance's default database, which we aren't guaranteeing for Center Core.
                    //    This way, even if the systemdb/GetSystemDB stuff gives us a weird sql to look through, this will act as a backup
                    systemdb = database;
                    cmm.CommandText = cmm.CommandText.Replace("DYNAMICS", database);
                }
                else
                {
                    systemdb = GreatPlains.GetSystemDB(CompanyID, con);
                }

                // Choice of version: the first row with PRODID 0 ends the loop, and otherwise the
                // highest parsed value wins. Example: rows ("12.0", 3) then ("14.0", 0) give 14.0;
                // without a PRODID column every sortvalue is -1, so the maximum wins. Text that
                // does not parse counts as 0, and with no rows the result stays 0.
                decimal winner = default(decimal);

                // load the version of GP into the persisted variable called gpversion
                using (SqlDataReader dr = cmm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        int sortvalue = -1;
                        if (dr.FieldCount > 1)
                        {
                            // PRODID is read as a 16-bit integer.
                            sortvalue = dr.GetInt16(1);
                        }
                        string row = dr.GetString(0);
                        decimal val = 0.0M;
                        
                        decimal.TryParse(row, NumberStyles.Number, CultureInfo.InvariantCulture, out val);

                        if (sortvalue == 0)
                        {
                            winner = val;
                            break;
                        }
                        else if (val > winner)
                        {
                            winner = val;
                        }
                    }
                }
                
                // Stored as invariant text, so 14.0 becomes "14.0" and no rows give "0".
                // RegistrationIsForPackage later maps this value to a year label.
                gpversion = winner.ToString(CultureInfo.InvariantCulture);
                Logger.WriteToLog("Got version as " + gpversion);
            }
            Logger.WriteToLog("Done with GPCenter Core Init");
        }

        #endregion

        private void LTVoyeur()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(ex, "error while reporting lts");
            }
        }
    }
}
