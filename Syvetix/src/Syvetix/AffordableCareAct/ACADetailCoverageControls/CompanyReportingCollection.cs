/*
 * Carries one reporting company name for each of three months, all set by the constructor into
 * public fields that callers may overwrite later; no value is checked, so null passes through.
 */
namespace Syvetix.AffordableCareAct.ACADetailCoverageControls
{
    internal class CompanyReportingCollection
    {
        public string Month1ReportingCompany;
        public string Month2ReportingCompany;
        public string Month3ReportingCompany;

        public CompanyReportingCollection(string month1ReportingCompany, string month2ReportingCompany,
                                          string month3ReportingCompany)
        {
            this.Month1ReportingCompany = month1ReportingCompany;
            this.Month2ReportingCompany = month2ReportingCompany;
            this.Month3ReportingCompany = month3ReportingCompany;
        }
    }
}
