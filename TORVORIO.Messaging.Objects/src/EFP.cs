/*
 * Plain serializable containers describe the outcome of an EFP build. One EFPBuildValidationResult
 * gathers a list of EFPBuildError entries, a list of EFPBuildTotal entries and an optional
 * workspace history ID. The classes hold no logic: callers fill the lists and read them back.
 */
using System;
using System.Collections.Generic;

namespace TORVORIO.Messaging.Objects
{
    [Serializable]
    public class EFPBuildValidationResult
    {
        /// <summary>
        /// Neither list is created by the class, so both start as null and must be assigned before
        /// items are added.
        /// </summary>
        public List<EFPBuildError> Errors { get; set; }
        public List<EFPBuildTotal> Totals { get; set; }
        /// <summary>
        /// Nullable, so a result can come back without any history ID.
        /// </summary>
        public int? NewSourceWorkspaceHistoryID { get; set; }
    }

    [Serializable]
    public class EFPBuildError
    {
        public enum EFPErrorSeverity
        {
            Error,
            Warning,
            Log
        }

        public enum EFPErrorType
        {
            Spec, Script, Data, Validation, Other
        }

        public enum ReturnDataType
        {
            Integer,
            Decimal
        }

        public enum TotalClassification
        {
            CompanyTotal,
            OverallTotal
        }

        /// <summary>
        /// When Severity and ErrorType are left unset they take their first enum member, so a new
        /// error reads as an Error of type Spec.
        /// </summary>
        public EFPErrorSeverity Severity { get; set; }
        public int ErrorID { get; set; }
        public string Message { get; set; }
        public string CompanyID { get; set; }
        public string EmployeeID { get; set; }
        public EFPErrorType ErrorType { get; set; }
        public string FriendlyWho { get; set; }
        public string DataColumn { get; set; }
    }


    [Serializable]
    public class EFPBuildTotal
    {
        public enum TotalType
        {
            Total_Employees,
            NotYetClassified
        }

        public TotalType TypeOfTotal { get; set; }
        public string TotalName { get; set; }
        /// <summary>
        /// Shouldnt' be used to build value, necessarily, but just gives an easy to access numeric versio.
        /// </summary>
        public decimal? NumericValue { get; set; }
        public bool IsRounded { get; set; }
        public string FormattedString { get; set; }
        /// <summary>
        /// Value is untyped, so a total's raw data can be any object, with FormattedString and
        /// NumericValue beside it as text and number forms.
        /// </summary>
        public object Value { get; set; }
    }
}
