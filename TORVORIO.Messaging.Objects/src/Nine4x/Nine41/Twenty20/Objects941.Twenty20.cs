/*
 * Form941CollectionTwenty20Q234 extends the base Form941Collection with one extra block of sick
 * leave, family leave and employee retention credit figures, so code that takes a
 * Form941Collection also accepts this type.
 */
namespace TORVORIO.Messaging.Objects.Nine4x.Nine41.Twenty20
{
    public class Form941CollectionTwenty20Q234 : Form941Collection
    {
        /// <summary>
        /// Null until set; the base Data941 is left as is, so the extra figures live only here.
        /// </summary>
        public Form941InfoTwenty20Q234 Extra941Data { get; set; }
    }

    public class Form941InfoTwenty20Q234
    {
        /// <summary>
        /// All of these are public fields rather than properties, and each defaults to 0.
        /// </summary>
        public decimal QualifiedSickLeaveWages;
        public decimal QualifiedFamilyLeaveWages;
        public decimal NonrefundableSickAndFamilyLeaveCredit;
        public decimal NonrefundableEmployeeRetentionCredit;
        public decimal DeferredEmployerShareSocialSecurityTax;
        public decimal RefundableSickAndFamilyLeaveCredit;
        public decimal RefundableEmployeeRetentionCredit;
        public decimal Form7200TotalQuarterlyAdvancesReceived;
        public decimal QualifiedHealthPlanExpensesAndSickLeaveWages;
        public decimal QualifiedHealthPlanExpensesAndFamilyLeaveWages;
        public decimal QualifiedEmployeeRetentionCreditWages;
        public decimal QualifiedHealthPlanExpensesFromEmployeeRetentionCreditWages;
        public decimal Form5884CQuarterlyCredit;

        public decimal QualifiedMarchEmployeeRetentionCreditWages;
        public decimal QualifiedHealthPlanExpensesFromMarchEmployeeRetentionCreditWages;
    }
}
