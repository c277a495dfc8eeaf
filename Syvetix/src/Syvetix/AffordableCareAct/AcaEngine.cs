using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// The published yearly ACA figures. A year outside the table takes the nearest year's figures.
    /// </summary>
    public static class AcaEngine
    {
        // Tax year: affordability percentage, one-person federal poverty line of the year before.
        private static readonly SortedDictionary<int, Tuple<decimal, decimal>> Figures = new SortedDictionary<int, Tuple<decimal, decimal>>
        {
            { 2015, Tuple.Create(0.0956m, 11670m) },
            { 2016, Tuple.Create(0.0966m, 11770m) },
            { 2017, Tuple.Create(0.0969m, 11880m) },
            { 2018, Tuple.Create(0.0956m, 12060m) },
            { 2019, Tuple.Create(0.0986m, 12140m) },
            { 2020, Tuple.Create(0.0978m, 12490m) },
            { 2021, Tuple.Create(0.0983m, 12760m) },
            { 2022, Tuple.Create(0.0961m, 12880m) },
            { 2023, Tuple.Create(0.0912m, 13590m) },
            { 2024, Tuple.Create(0.0839m, 14580m) },
            { 2025, Tuple.Create(0.0902m, 15060m) },
            { 2026, Tuple.Create(0.0996m, 15650m) },
        };

        private static Tuple<decimal, decimal> For(int year)
        {
            int known = Math.Max(Figures.Keys.First(), Math.Min(Figures.Keys.Last(), year));
            return Figures[known];
        }

        /// <summary>
        /// The share of household income that affordable coverage may cost, as a fraction.
        /// </summary>
        public static decimal AcaAffordabilityDeterminationPercentage(int year)
        {
            return For(year).Item1;
        }

        public static decimal AcaPovertyLineSafeHarborPercentage(int year)
        {
            return For(year).Item1;
        }

        public static decimal AcaIndividualPovertyLine(int year)
        {
            return For(year).Item2;
        }

        /// <summary>
        /// The most a month of employee-only coverage may cost under the poverty line safe harbor.
        /// </summary>
        public static decimal AcaProvertyLineSafeHarborMonthlyPremiumMax(int year)
        {
            return Math.Round(AcaIndividualPovertyLine(year) * AcaPovertyLineSafeHarborPercentage(year) / 12, 2, MidpointRounding.AwayFromZero);
        }
    }

    /// <summary>
    /// One month of Form 1095-C: line 14 offer code and line 16 safe harbor code.
    /// </summary>
    public class Aca1095MonthResult
    {
        public string CoverageCode;
        public string SafeHarborCode;
    }

    public static class DynamicsAcaEngine
    {
        private static bool Offered(AcaCoverageAvailability status)
        {
            return status == AcaCoverageAvailability.YesMinimumStandard ||
                status == AcaCoverageAvailability.EXPECTED_TO_BE_OFFERED ||
                status == AcaCoverageAvailability.OfferedButEmployeeNotCovered;
        }

        /// <summary>
        /// Twelve results, January first, by the Form 1095-C rules: line 14 from the offers of the
        /// month (1A to 1H), line 16 from enrolment, full-time status and the affordability safe
        /// harbor (2B, 2C, 2G, 2H or blank). A self offer of YesMinimumStandard is coverage the
        /// employee took, OfferedButEmployeeNotCovered one the employee declined; the safe harbor
        /// status YesMinimumStandard is affordable under the poverty line, and the premium rate
        /// qualification affordable under the rate of pay.
        /// </summary>
        public static List<Aca1095MonthResult> GetAca1095Lines14To16ResultsFromBreakdown(EmployeeCoverageCollection collection)
        {
            var breakdown = collection.FullYearMonthlyBreakdown;
            var results = new List<Aca1095MonthResult>();
            for (int month = 0; month < 12; month++)
            {
                var self = breakdown.MinimumEssentialCoverageSelfBreakdown.AvailabilityByMonth[month];
                var safeHarbor = breakdown.SafeHarborCoverageAvailabilityBreakdown[month];
                bool fullTime = breakdown.EligibilityBreakdown.FullYearFullTimeStatus[month];
                var result = new Aca1095MonthResult { SafeHarborCode = "" };

                // 1G goes in all twelve months of an employee never full time who was enrolled in
                // self-insured coverage in any month.
                if (!breakdown.EligibilityBreakdown.WasFullTimeThisYear && breakdown.NonFullTimeEnrolledInSelfInsuredMec.Contains(true))
                {
                    result.CoverageCode = "1G";
                }
                else if (!Offered(self))
                {
                    result.CoverageCode = "1H";
                }
                else if (!Offered(breakdown.MinimumValueBreakdown.AvailabilityByMonth[month]))
                {
                    result.CoverageCode = "1F";
                }
                else
                {
                    bool spouse = Offered(breakdown.MinimumEssentialCoverageSpouseBreakdown.AvailabilityByMonth[month]);
                    bool dependents = Offered(breakdown.MinimumEssentialCoverageDependentsBreakdown.AvailabilityByMonth[month]);
                    if (spouse && dependents)
                    {
                        // A qualifying offer is made to a full-time employee and is affordable
                        // under the poverty line safe harbor.
                        result.CoverageCode = fullTime && safeHarbor == AcaCoverageAvailability.YesMinimumStandard ? "1A" : "1E";
                    }
                    else
                    {
                        result.CoverageCode = dependents ? "1C" : spouse ? "1D" : "1B";
                    }
                }

                if (result.CoverageCode != "1G")
                {
                    result.SafeHarborCode = self == AcaCoverageAvailability.YesMinimumStandard ? "2C"
                        : !fullTime ? "2B"
                        : result.CoverageCode != "1A" && safeHarbor == AcaCoverageAvailability.YesMinimumStandard ? "2G"
                        : safeHarbor == AcaCoverageAvailability.YesMinimumStandardAndPremiumRateAffordabilityQualification ? "2H"
                        : "";
                }
                results.Add(result);
            }
            return results;
        }
    }
}
