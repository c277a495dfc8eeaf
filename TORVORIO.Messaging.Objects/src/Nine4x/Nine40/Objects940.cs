/*
 * Form 940 data is grouped into mutable holders. Form940Collection ties the shared employer block
 * from Form94xEmployerInfo to the return's own values in Form940Info and the per-state lines of
 * Form940ScheduleAInfo. Each class only carries data, and no field is checked or computed.
 */
using System.Collections.Generic;

namespace TORVORIO.Messaging.Objects.Nine4x.Nine40
{
    public class Form940Info
    {
        public int FilingYear { get; set; }
        public bool AmendedIndicator { get; set; }
        public bool IsSuccessorEmployer { get; set; }
        public bool IsBusinessClosed { get; set; }
        public bool NoPaymentsIndicator { get; set; }
        /// <summary>
        /// A single state code held as text; the class does not tie it to MultiStateEmployer, so
        /// callers set both.
        /// </summary>
        public string WagesInOneStateOnlyStateCode { get; set; }
        public bool MultiStateEmployer { get; set; }
        public bool AnyWagesSubjectToCreditReduction { get; set; }
        public decimal TotalPaymentsToAllEmployees { get; set; }
        public decimal PaymentsExemptFromFUTA { get; set; }
        public bool ExemptFringeBenefits { get; set; }
        public bool ExemptGroupTermLife { get; set; }
        public bool ExemptRetirementPension { get; set; }
        public bool ExemptDependentCare { get; set; }
        public bool ExemptOther { get; set; }
        public decimal TotalPaymentsInExcess { get; set; }
        public decimal AllWagesExcludedAdjustment { get; set; }
        public decimal SomeExcludedWagesOrLatenessAdjustment { get; set; }
        public decimal FutaTaxDepositedForYear { get; set; }
        public bool ApplyToNextReturnIndicator { get; set; }
        public bool SendRefundForOverpayment { get; set; }
        /// <summary>
        /// Liability is held as four separate quarter fields rather than a list, each defaulting to
        /// 0.
        /// </summary>
        public decimal FutaLiabilityQ1 { get; set; }
        public decimal FutaLiabilityQ2 { get; set; }
        public decimal FutaLiabilityQ3 { get; set; }
        public decimal FutaLiabilityQ4 { get; set; }
    }

    public class Form940ScheduleAInfo
    {
        /// <summary>
        /// A public field rather than a property, and it starts as null, so a Schedule A with no
        /// states may arrive either null or empty.
        /// </summary>
        public List<ScheduleACreditReduction> Reductions;
    }

    public class ScheduleACreditReduction
    {
        public string StateCode { get; set; }
        public decimal FutaTaxableWages { get; set; }
        public decimal ReductionRate { get; set; }
        /// <summary>
        /// Nullable, so a row can be checked, unchecked or left unset as null.
        /// </summary>
        public bool? IsChecked { get; set; }
    }

    /// <summary>
    /// Carries the same StateCode and ReductionRate pair as ScheduleACreditReduction, but without
    /// wages or check state.
    /// </summary>
    public class ScheduleACreditReductionRateInfo
    {
        public string StateCode { get; set; }
        public decimal ReductionRate { get; set; }
    }

    public class Form940Collection
    {
        public Form94xEmployerInfo CompanyInfo { get; set; }
        public Form940Info Data940 { get; set; }
        public Form940ScheduleAInfo DataScheduleA { get; set; }
    }
}
