using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.TimeTools;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// One coverage code of one tier, with its GP defaults. Two entries are equal when their code
    /// and tier are.
    /// </summary>
    public class CoverageInformation
    {
        public string Code;
        public string Description;
        public CoverageCategory Category;
        public DateTime DefaultStartDate;
        public DateTime DefaultEndDate;
        public AcaFrequency DefaultFrequency;
        public decimal DefaultEmployeeCost;
        public decimal DefaultEmployerCost;
        public int WaitingPeriod;
        public bool ProvidesMinimumEssentialCoverage;
        public bool ProvidesMinimumValue;
        public bool IsSelfInsuredCoverage;
        public string SourceID;
        /// <summary>
        /// The employee-only coverage this tier is priced from; an employee-only entry links to itself.
        /// </summary>
        public CoverageInformation EmployeeOnlyGroupCoverage;
        public Timeline<decimal> HistoricalDefaultEEOnlyPrice;

        /// <summary>
        /// The default employee cost turned into a monthly cost by its pay frequency.
        /// </summary>
        public decimal MonthlyDefaultEmployeeCostFromGP
        {
            get
            {
                switch (DefaultFrequency)
                {
                    case AcaFrequency.Weekly: return DefaultEmployeeCost * 52 / 12;
                    case AcaFrequency.Biweekly: return DefaultEmployeeCost * 26 / 12;
                    case AcaFrequency.Semimonthly: return DefaultEmployeeCost * 2;
                    case AcaFrequency.Quarterly: return DefaultEmployeeCost / 3;
                    case AcaFrequency.Semiannually: return DefaultEmployeeCost / 6;
                    case AcaFrequency.Annually: return DefaultEmployeeCost / 12;
                    default: return DefaultEmployeeCost;
                }
            }
        }

        /// <summary>
        /// An employee-only coverage, or one linked to an employee-only coverage.
        /// </summary>
        public bool IsValidSetup
        {
            get { return Category == CoverageCategory.SelfOnly || EmployeeOnlyGroupCoverage != null; }
        }

        public CoverageInformation Clone()
        {
            return (CoverageInformation)MemberwiseClone();
        }

        /// <summary>
        /// Points the employee-only link at the employee-only entry of the set with the linked code,
        /// so that the link is the very object the set holds; with no such entry there is no link.
        /// </summary>
        public void MapThisCoverageToAssociatedCoverages(IEnumerable<CoverageInformation> coverages)
        {
            if (Category == CoverageCategory.SelfOnly)
            {
                EmployeeOnlyGroupCoverage = this;
                return;
            }
            if (EmployeeOnlyGroupCoverage == null)
            {
                return;
            }
            EmployeeOnlyGroupCoverage = coverages.FirstOrDefault(c => c.Code == EmployeeOnlyGroupCoverage.Code && c.Category == CoverageCategory.SelfOnly);
        }

        public static int SortCompare(CoverageInformation c1, CoverageInformation c2)
        {
            if (c1 == null)
            {
                return 1;
            }
            if (c2 == null)
            {
                return -1;
            }
            int result = string.Compare(c1.Code, c2.Code, StringComparison.Ordinal);
            return result != 0 ? result : c1.Category.CompareTo(c2.Category);
        }

        public override bool Equals(object obj)
        {
            var other = obj as CoverageInformation;
            return other != null && other.Code == Code && other.Category == Category;
        }

        public override int GetHashCode()
        {
            return (Code ?? string.Empty).GetHashCode() ^ Category.GetHashCode();
        }

        public override string ToString()
        {
            return Code;
        }
    }
}
