/*
 * Quarterly Form 941 data lives in these holders. Form941Info carries the return's figures,
 * Form941ScheduleBInfo splits a quarter into three months of daily amounts, and
 * Form941ScheduleRInfo gives one row of totals per client company. Form941Collection joins these
 * with the shared Form94xEmployerInfo through properties. Form941Container offers the same main
 * parts as public fields, but without the Schedule R list. Nothing validates or derives the
 * values; they stay as the filler sets them.
 */
using System;
using System.Collections.Generic;

namespace TORVORIO.Messaging.Objects.Nine4x.Nine41
{
    public class Form941Info
    {
        /// <summary>
        /// Quarter and year are plain ints with no range check, so a quarter of 0 or 5 is stored as
        /// given.
        /// </summary>
        public int FilingQuarter;
        public int FilingYear;
        public int Total941Employees;
        public decimal Total941Wages;
        public decimal Total941IncomeTaxWithheld;
        public bool NotSubjectToIndicator;
        public decimal TaxableSocialSecurityWages;
        public decimal TaxableSocialSecurityTips;
        public decimal TaxableMedicareWagesTips;
        public decimal AdditionalTaxableMedicareWagesTips;
        public decimal TaxDueOnUnreportedTips;
        public decimal FractionOfCentsAdjustment;
        public decimal SickPayAdjustment;
        public decimal OtherAdjustment;
        public decimal ResearchCredits;
        /// <summary>
        /// The attached form travels as raw bytes together with its file name in the next field;
        /// both stay null unless set.
        /// </summary>
        public byte[] AttachedForm8974;
        public string AttachForm8974FileName;
        public decimal Total941Deposits;
        public decimal CobraPayments;
        public int TotalCobraRecipients;
        public bool ApplyToNextIndicator;
        public bool RefundIndicator;
        public string DepositStateCode;
        public bool MinimusExceptionIndicator;
        public bool MonthlyDepositorIndicator;
        public decimal FirstMonthLiability;
        public decimal SecondMonthLiability;
        public decimal ThirdMonthLiability;
        public bool SemiweeklyDepositorIndicator;
        public bool Final941ReturnIndicator;
        public DateTime? FinalWagesPaidDate;
        public bool SeasonalEmployerIndicator;
        public string ContactSignature;
        /// <summary>
        /// Unlike FinalWagesPaidDate, this starts as DateTime.MinValue rather than null. HasValue
        /// is therefore true on a fresh instance, and code testing for an unset date must also
        /// compare against MinValue.
        /// </summary>
        public DateTime? ContactDate = DateTime.MinValue;
        public int? TypeOfFiler;
    }

    public class Form941ScheduleBInfo
    {
        /// <summary>
        /// Three months make up the quarter, each a ScheduleBMonthlyAmounts, and all three start as
        /// null.
        /// </summary>
        public ScheduleBMonthlyAmounts Month1;
        public ScheduleBMonthlyAmounts Month2;
        public ScheduleBMonthlyAmounts Month3;
    }

    public class Form941Collection
    {
        public Form94xEmployerInfo CompanyInfo { get; set; }
        public Form941Info Data941 { get; set; }
        public Form941ScheduleBInfo DataScheduleB { get; set; }
        /// <summary>
        /// This is the only part missing from Form941Container, and like the others it is null
        /// until assigned.
        /// </summary>
        public List<Form941ScheduleRInfo> DataScheduleR { get; set; }
    }

    public class Form941Container
    {
        public Form941Info Data941;
        public Form941ScheduleBInfo DataScheduleB;
        public Form94xEmployerInfo CompanyInfo;
    }


    public class Form941ScheduleRInfo
    {
        public string CompanyID;
        public string ClientCompanyID;
        public string ClientEIN;
        public string TypeOfWages;
        public int ClientTotalEmployees;
        public decimal ClientTotalWages;
        public decimal ClientTotalWithheld;
        public decimal ClientTotalSSMCTaxes;
        public decimal ClientTotalAEIPayments;
        public decimal ClientTotalPayments;
        public decimal ClientTotalLiability;

        /// <summary>
        /// These totals share names, minus the Total prefix, with every field of
        /// Form941InfoTwenty20Q234, so the two can be matched field by field.
        /// </summary>
        public decimal TotalQualifiedSickLeaveWages;
        public decimal TotalTaxOnUnreportedTips;
        public decimal TotalTypeOfWagesTipsOther;
        public decimal TotalPayrollTaxCreditAmount;
        public decimal TotalQualifiedFamilyLeaveWages;
        public decimal TotalNonrefundableSickAndFamilyLeaveCredit;
        public decimal TotalNonrefundableEmployeeRetentionCredit;
        public decimal TotalDeferredEmployerShareSocialSecurityTax;
        public decimal TotalRefundableSickAndFamilyLeaveCredit;
        public decimal TotalRefundableEmployeeRetentionCredit;
        public decimal TotalForm7200TotalQuarterlyAdvancesReceived;
        public decimal TotalQualifiedHealthPlanExpensesAndSickLeaveWages;
        public decimal TotalQualifiedHealthPlanExpensesAndFamilyLeaveWages;
        public decimal TotalQualifiedEmployeeRetentionCreditWages;
        public decimal TotalQualifiedHealthPlanExpensesFromEmployeeRetentionCreditWages;
        public decimal TotalForm5884CQuarterlyCredit;

        public decimal Total941Lines5a5bColumn2;

        public decimal TotalQualifiedMarchEmployeeRetentionCreditWages;
        public decimal TotalQualifiedHealthPlanExpensesFromMarchEmployeeRetentionCreditWages;

        public bool YourEmployee;
    }
}
