// Stand-in for the maker's registration web service client, which cannot be had here. It always
// refuses: no accounting package is allowed, no update is taken and nothing is logged.
namespace GSClientSecurityCommon.GSSecureService
{
    public class GSService
    {
        public string Url;

        public GSService(string url)
        {
            Url = url;
        }

        public int[] GetAllAccountingPackagesByGroupingName(string key, string groupingName)
        {
            return new int[0];
        }

        public void UpdateCompanyAccountingPackage(string key, int parentCompanyId, string version, string groupingName)
        {
        }

        public void LogSqlServerVersion(string key, int parentCompanyId, string version)
        {
        }
    }
}
