using System.Collections.Generic;
using System.Linq;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// A month's coverage status. Where the callers name one status twice, both names stand for
    /// one value: offered, expected to be offered, not offered, expected not to be offered, no
    /// coverage requirement.
    /// </summary>
    public enum AcaCoverageAvailability
    {
        YesMinimumStandard,
        YesMinimumStandardAndPremiumRateAffordabilityQualification,
        EXPECTED_TO_BE_OFFERED = YesMinimumStandardAndPremiumRateAffordabilityQualification,
        No,
        COVERAGE_NOT_OFFERED = No,
        NoButPremiumRateAffordabilityQualification,
        NOT_TO_BE_OFFERED = NoButPremiumRateAffordabilityQualification,
        OutOfScope,
        NO_COVERAGE_REQUIREMENT = OutOfScope,
        OfferedButEmployeeNotCovered,
    }

    /// <summary>
    /// Twelve monthly statuses of one kind of coverage, January first.
    /// </summary>
    public class AcaCoverageBreakdown
    {
        public List<AcaCoverageAvailability> AvailabilityByMonth = Enumerable.Repeat(AcaCoverageAvailability.OutOfScope, 12).ToList();
    }

    public class AcaEligibilityBreakdown
    {
        public List<bool> FullYearFullTimeStatus = Enumerable.Repeat(false, 12).ToList();
        public bool WasFullTimeThisYear;
    }

    /// <summary>
    /// One employee's year, month by month, January first.
    /// </summary>
    public class AcaEmployeeCoverageMonthlyBreakdowns
    {
        public int Year;
        public AcaCoverageBreakdown MinimumEssentialCoverageSelfBreakdown = new AcaCoverageBreakdown();
        public AcaCoverageBreakdown MinimumEssentialCoverageSpouseBreakdown = new AcaCoverageBreakdown();
        public AcaCoverageBreakdown MinimumEssentialCoverageDependentsBreakdown = new AcaCoverageBreakdown();
        public AcaCoverageBreakdown MinimumValueBreakdown = new AcaCoverageBreakdown();
        /// <summary>
        /// Whether the cheapest employee-only offer of each month passed an affordability safe harbor.
        /// </summary>
        public List<AcaCoverageAvailability> SafeHarborCoverageAvailabilityBreakdown = Enumerable.Repeat(AcaCoverageAvailability.OutOfScope, 12).ToList();
        public List<bool> NonFullTimeEnrolledInSelfInsuredMec = Enumerable.Repeat(false, 12).ToList();
        public AcaEligibilityBreakdown EligibilityBreakdown = new AcaEligibilityBreakdown();
    }

    public class EmployeeCoverageCollection
    {
        public AcaEmployeeCoverageMonthlyBreakdowns FullYearMonthlyBreakdown;
        /// <summary>
        /// For an aggregated ALE group, the ID of the company that reports each month.
        /// </summary>
        public List<string> CompanyReportingCoverageByMonth;
    }
}
