/*
 * Runs GPCenterCore against the databases reached through Db: companies TWO, THREE, FOUR and FAKE,
 * plus master. Connect checks the GP8 package and then calls Init with the package, a "false"
 * flag, the server, the company and the credentials, plus any extra arguments. Tests cover what
 * Init reads, company facts, registration logging, gzip upload files, batched SQL scripts and ODBC
 * sources from the registry. Tests that change shared state (SY00100 in FAKE, a test table,
 * registry keys) restore or remove it in finally blocks.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Microsoft.Win32;
using Syvetix.GSUtils;
using Syvetix.Registration;
using Syvetix.SyvetixCenter;
using SyveTix;
using Xunit;

namespace Syvetix.Tests
{
    public class CenterCoreTests
    {
        private static ICenterCore3 Connect(string company, params string[] extra)
        {
            ICenterCore3 core = new GPCenterCore();
            Assert.True(core.SupportsPackage("GP8"));
            // Extra arguments follow the six fixed ones; the THREE case passes "Standard" this
            // way.
            core.Init(new[] { "GP8", "false", Db.Server, company, Db.User, Db.Password }.Concat(extra).ToArray());
            return core;
        }

        private static string Unzip(string file)
        {
            // Each upload file is gzip-compressed text and is read back as one string.
            using (var zip = new GZipStream(File.OpenRead(file), CompressionMode.Decompress))
            using (var reader = new StreamReader(zip))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void InitFindsEditionSystemDatabaseAndVersion()
        {
            var core = Connect("TWO");
            Assert.Equal("Dynamics GP Professional 18.4", core.PackageDisplayName);
            Assert.Equal("Connected to TWO on " + Db.Server + " as " + Db.User + ".  Package Info: Dynamics GP Professional 18.4", core.ExtraInformation);
            Assert.Equal("GP8", core.ID);
            Assert.Contains("1095C", core.SupportedForms);
            string server, database;
            // Server and database come back separately; for TWO the database is TWO itself.
            core.GetDatabaseInformationForUpdates(out server, out database);
            Assert.Equal(Db.Server + "/TWO", server + "/" + database);
            Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", core.VersionString);

            // No PRODID 0 row: the highest version wins; the edition handed in is kept.
            Assert.Equal("Dynamics GP Standard 18.3", Connect("THREE", "Standard").PackageDisplayName);
            // A company holding its own system tables, whose DU000020 has no PRODID column.
            Assert.Equal("Dynamics GP Professional 16.0", Connect("FAKE").PackageDisplayName);

            var wrong = new GPCenterCore();
            // QB in place of GP8 makes Init throw VersionNotFoundException.
            Assert.Throws<VersionNotFoundException>(() => wrong.Init(new[] { "QB", "false", Db.Server, "TWO", Db.User, Db.Password }));
        }

        [Fact]
        public void SystemDatabaseComesFromTheCompanyOrDefaults()
        {
            // The connection opens TWO, and GetSystemDB gets the company name as a separate
            // argument; the test expects answers for FAKE and master through it.
            using (var con = new System.Data.SqlClient.SqlConnection(Db.ConnectionString("TWO")))
            {
                Assert.Equal("DYNAMICS", GreatPlains.GetSystemDB("FAKE", con));
                // FAKE is switched to DYNGP and set back in finally, so later tests still see
                // DYNAMICS.
                Db.Exec("FAKE", "UPDATE SY00100 SET DBNAME = 'DYNGP'");
                try
                {
                    Assert.Equal("DYNGP", GreatPlains.GetSystemDB("FAKE", con));
                }
                finally
                {
                    Db.Exec("FAKE", "UPDATE SY00100 SET DBNAME = 'DYNAMICS'");
                }
                // A database without SY00100 refuses the query.
                Assert.Equal("DYNAMICS", GreatPlains.GetSystemDB("master", con));
                Assert.False(SqlUtils.IsFAKEGP(con));
            }
        }

        [Fact]
        public void CompanyFacts()
        {
            var core = Connect("TWO");
            Assert.Equal("TWO", core.CompanyID);
            Assert.Equal("Fabrikam, Inc.", core.CompanyName);
            Assert.Equal("12-3456789", core.EIN);
            Assert.Equal(58104, core.ZipCode);
            // The first hire after 2021-01-01 is 2021-01-04; with no hire after 2026-01-01 the
            // result is DateTime.MinValue.
            Assert.Equal(new DateTime(2021, 1, 4), core.GetFirstHireAfter(new DateTime(2021, 1, 1)));
            Assert.Equal(DateTime.MinValue, core.GetFirstHireAfter(new DateTime(2026, 1, 1)));
            Assert.Equal(98052, Connect("FOUR").ZipCode);
        }

        [Fact]
        public void RegistrationLogsSqlVersionAndServiceRefuses()
        {
            var core = Connect("TWO");
            // The log's length before the call marks where new lines start; a missing log counts
            // as 0.
            long before = File.Exists(Logger.LogFile) ? new FileInfo(Logger.LogFile).Length : 0;
            core.SetRegistration(new RegistrationInfo { ParentCompanyID = 42 });
            string log;
            // FileShare.ReadWrite lets the file be read while another handle still has it open for
            // writing.
            using (var stream = new FileStream(Logger.LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Position = before;
                log = new StreamReader(stream).ReadToEnd();
            }
            Assert.Contains("SqlServerVersion: ", log);
            // The same package arguments fail with 500 and pass with 2101 on a connected core; a
            // core without Init rejects 500 as well.
            Assert.False(core.RegistrationIsForPackage(500, "Microsoft", "Great Plains", "18.4"));
            Assert.True(core.RegistrationIsForPackage(2101, "Microsoft", "Great Plains", "18.4"));
            Assert.False(new GPCenterCore().RegistrationIsForPackage(500, "Microsoft", "Great Plains", "18.4"));
        }

        [Fact]
        public void UploadFilesHoldTablesWithYearFiltersAndCompanyFiles()
        {
            var core = Connect("TWO");
            // A 2025 folder under GSDATA\TWO holds one .log file and one .txt file; only the .log
            // is expected among the uploads.
            string inner = GeneralProperties.TORVORIOCorePath + "\\GSDATA\\TWO" + Path.DirectorySeparatorChar + "2025";
            Directory.CreateDirectory(inner);
            File.WriteAllText(Path.Combine(inner, "run.log"), "company log");
            File.WriteAllText(Path.Combine(inner, "skip.txt"), "not uploaded");
            ArrayList files, names;
            core.GetUploadFiles("2026", out files, out names, null);
            // Keys are bare file names, so two uploads with the same name would make ToDictionary
            // throw.
            var byName = names.Cast<string>().ToDictionary(Path.GetFileName);

            // The text is tab-separated with a header row; for 2026, the test expects C1002 and
            // C1003 to be present and C1001 and C0999 to be absent.
            string checks = Unzip(byName["UPR30100.dat"]);
            Assert.StartsWith("EMPLOYID\tCHEKDATE\tCHEKNMBR\tGRWGPRN", checks);
            Assert.Contains("C1002", checks);
            Assert.Contains("C1003", checks);
            Assert.DoesNotContain("C1001", checks);
            Assert.DoesNotContain("C0999", checks);
            Assert.DoesNotContain("2023", Unzip(byName["UPR30300.dat"]));
            // System tables come from the system database.
            Assert.Contains("Northwind Traders", Unzip(byName["SY01500.dat"]));
            // An empty table gives an empty file, without even a header row.
            Assert.Equal("", Unzip(byName["PM00100.dat"]));
            Assert.Equal("company log", Unzip(byName["run.log"]));
            Assert.False(byName.ContainsKey("skip.txt"));
        }

        [Fact]
        public void RunNewSqlRunsEveryBatchInEveryCompany()
        {
            var core = Connect("TWO");
            string file = Path.GetTempFileName();
            // Two batches separated by GO lines, with a blank line between them.
            File.WriteAllText(file, "CREATE TABLE GSSQLUPDATETEST (ID int)\nGO\n\nINSERT INTO GSSQLUPDATETEST VALUES (7)\nGO\n");
            try
            {
                core.RunNewSQL(file, Db.Password);
                foreach (string company in new[] { "TWO", "THREE", "FOUR" })
                {
                    Assert.Equal(7, Convert.ToInt32(Db.Scalar(company, "SELECT MAX(ID) FROM GSSQLUPDATETEST")));
                }
            }
            finally
            {
                // The table is dropped in every company even after a failure; IF EXISTS covers
                // companies where it was never created.
                foreach (string company in new[] { "TWO", "THREE", "FOUR" })
                {
                    Db.Exec(company, "DROP TABLE IF EXISTS GSSQLUPDATETEST");
                }
            }
        }

        [Fact]
        public void OdbcSourcesComeFromTheRegistryAndAreLoggedWithTheCaseWarning()
        {
            const string key = @"Software\ODBC\ODBC.INI";
            string server = Db.Server.Replace("127.0.0.1", "localhost");
            using (var sources = Registry.CurrentUser.CreateSubKey(key + @"\ODBC Data Sources"))
            using (var dsn = Registry.CurrentUser.CreateSubKey(key + @"\GP Test DSN"))
            {
                sources.SetValue("GP Test DSN", "SQL Server");
                // A source whose driver is not SQL Server, which the result must leave out.
                sources.SetValue("Text Files", "Microsoft Text Driver");
                dsn.SetValue("Server", server.ToUpper());
            }
            try
            {
                var found = new GPCenterCore().GetOdbcSqlSources();
                var source = Assert.Single(found, s => s.DsnName == "GP Test DSN");
                Assert.Equal(server.ToUpper(), source.ServerName);
                Assert.DoesNotContain(found, s => s.DsnName == "Text Files");
                // Init with the lowercase server is expected to log the DSN and the case warning.
                new GPCenterCore().Init(new[] { "GP8", "false", server, "TWO", Db.User, Db.Password });
                string log = File.ReadAllText(Logger.LogFile);
                Assert.Contains("DSN:'GP Test DSN' DRV:'SQL Server' SVR:'" + server.ToUpper() + "'", log);
                Assert.Contains("*** There is a possible case problem between the DSN 'GP Test DSN' SRV '" + server.ToUpper() + "' and the passed in ServerName: " + server + ". ***", log);
            }
            finally
            {
                // Removes the whole ODBC.INI tree under the current user, not only the entries
                // added above; false means a missing key throws nothing.
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }
    }
}
