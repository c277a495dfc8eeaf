/*
 * Declares what a core plug-in exposes to its host: read-only identity and company properties,
 * plus calls to initialise it, pass it registration and parent-company data, query hires, gather
 * upload files and run SQL.
 */
using System;
using System.Collections;

namespace SyveTix
{
    /// <summary>
    /// The contract through which the Center host loads and drives a core plug-in.
    /// </summary>
    public interface ICenterCore3
    {
        string ID { get; }
        string DisplayName { get; }
        string PackageDisplayName { get; }
        string ExtraInformation { get; }
        string[] SupportedForms { get; }
        string UpdateKey { get; }
        string VersionString { get; }
        string CompanyID { get; }
        string CompanyName { get; }
        string EIN { get; }
        int ZipCode { get; }
        bool SupportsPackage(string ID);
        void Init(string[] args);
        /// <summary>
        /// Both values come back through out parameters, which every implementation must assign.
        /// </summary>
        void GetDatabaseInformationForUpdates(out string server, out string database);
        DateTime GetFirstHireAfter(DateTime cutoff);
        void SetParentCompanyID(int parentcompanyID);
        void SetRegistration(object ri);
        bool RegistrationIsForPackage(int packageid, string packagevendor, string packagename, string packageversion);
        void GetUploadFiles(string year, out ArrayList files, out ArrayList filenames, System.Windows.Forms.ProgressBar pb);
        void RunNewSQL(string fname, string sapassword);
    }
}
