/*
 * Runs one job against a GPCenterCore, held as ICenterCore3, and prints what it returns to the
 * console. Option takes the --company and --edition flags out of the argument list first, so they
 * may stand anywhere, and whatever remains begins with the job word. The package check and Init
 * both happen before the switch, so every job works on a core that has already been initialized.
 * Main returns 0 when the job finishes and 1 for an unsupported package or an unknown job.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Linq;
using Syvetix.GSUtils;
using Syvetix.Registration;
using Syvetix.SyvetixCenter;
using SyveTix;

namespace CenterHostExample
{
    /// <summary>
    /// Does the Center host's part: creates the core, checks the package, initializes it with the
    /// connection settings (Database, and an edition, may be given as --company NAME and
    /// --edition NAME), then runs one job:
    /// identify | company [CUTOFF] | registration PARENTID PACKAGEID | upload YEAR | sql FILE SAPASSWORD | odbc
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var settings = ConfigurationManager.AppSettings;
            var list = args.ToList();
            // Option removes the flag and its value from list, so the job word stays at list[0]
            // and its own arguments at list[1] and list[2]; without --company the Database app
            // setting is used.
            string company = Option(list, "--company") ?? settings["Database"];
            string edition = Option(list, "--edition");
            // If no arguments remain, the identify job runs.
            string job = list.Count > 0 ? list[0] : "identify";

            ICenterCore3 core = new GPCenterCore();
            if (!core.SupportsPackage(settings["Package"]))
            {
                Console.WriteLine("Package {0} is not supported", settings["Package"]);
                return 1;
            }
            var init = new[] { settings["Package"], "false", settings["Server"], company, settings["User"], settings["Password"] };
            // A given edition is added as a seventh Init argument; otherwise only the six settings
            // are passed.
            core.Init(edition == null ? init : init.Concat(new[] { edition }).ToArray());

            switch (job)
            {
                case "identify":
                    Console.WriteLine("ID: {0}\nDisplayName: {1}\nPackage: {2}\nInfo: {3}\nForms: {4}\nUpdateKey: {5}\nVersion: {6}",
                        core.ID, core.DisplayName, core.PackageDisplayName, core.ExtraInformation, string.Join(",", core.SupportedForms), core.UpdateKey, core.VersionString);
                    string server, database;
                    core.GetDatabaseInformationForUpdates(out server, out database);
                    Console.WriteLine("Updates: {0} / {1}", server, database);
                    break;
                case "company":
                    // Without a date argument, the cutoff is January 1 of the current year.
                    DateTime cutoff = list.Count > 1 ? DateTime.Parse(list[1]) : new DateTime(DateTime.Today.Year, 1, 1);
                    // If the first-hire result is DateTime.MinValue, or is not a DateTime at all,
                    // "none" is printed.
                    Console.WriteLine("Company: {0} {1}\nEIN: {2}\nZIP: {3}\nFirst hire on or after {4:d}: {5}",
                        core.CompanyID, core.CompanyName, core.EIN, core.ZipCode, cutoff, core.GetFirstHireAfter(cutoff) is DateTime d && d != DateTime.MinValue ? d.ToShortDateString() : "none");
                    break;
                case "registration":
                    // list[1] and list[2] must both be integers; a missing or non-numeric argument
                    // throws out of Main.
                    core.SetRegistration(new RegistrationInfo { ParentCompanyID = int.Parse(list[1]) });
                    Console.WriteLine("Registration for package {0}: {1} (log: {2})", list[2], core.RegistrationIsForPackage(int.Parse(list[2]), "Microsoft", "Dynamics GP", "18.4"), Logger.LogFile);
                    break;
                case "upload":
                    ArrayList files, names;
                    core.GetUploadFiles(list[1], out files, out names, null);
                    // Only the names list is printed, and each name is opened as a local path
                    // through FileInfo, so Length throws if that file does not exist.
                    foreach (string name in names)
                    {
                        Console.WriteLine("{0} ({1} bytes)", name, new System.IO.FileInfo(name).Length);
                    }
                    break;
                case "sql":
                    core.RunNewSQL(list[1], list[2]);
                    Console.WriteLine("Ran {0} in every company", list[1]);
                    break;
                case "odbc":
                    // The cast to GPCenterCore gives access to GetOdbcSqlSources, and it holds
                    // because core is created as that type above.
                    foreach (var source in ((GPCenterCore)core).GetOdbcSqlSources())
                    {
                        Console.WriteLine(source);
                    }
                    break;
                default:
                    Console.WriteLine("Unknown job " + job);
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns the value that follows the first occurrence of name and removes both entries,
        /// e.g. [upload, --company, X, Y] becomes [upload, Y] and X is returned.
        /// </summary>
        private static string Option(System.Collections.Generic.List<string> args, string name)
        {
            int at = args.IndexOf(name);
            // If the flag is missing, or is the last argument with no value after it, the result
            // is null and the list is left unchanged.
            if (at < 0 || at + 1 >= args.Count) return null;
            string value = args[at + 1];
            args.RemoveRange(at, 2);
            return value;
        }
    }
}
