/*
 * Form94xEmployerInfo is the employer block shared by Form940Collection and Form941Collection. It
 * holds identity, address, contact, third-party designee and paid preparer details as public
 * fields. CountryOption pairs a country name with its abbreviation for the selectable list, and
 * PDFContainer bundles file bytes with a name and content type.
 */
using System;
using System.Collections.Generic;

namespace TORVORIO.Messaging.Objects.Nine4x
{
    public class Form94xEmployerInfo
    {
        public string CompanyID;
        public string BusinessNameControlCode;
        /// <summary>
        /// Nullable, so the submitter role can be left unset as well as true or false.
        /// </summary>
        public bool? IsSubmitter;
        public DateTime ReportingDate;
        public string Ein;
        public string CompanyName;
        public string TradeName;
        public string CompanyAddress;
        public string CompanyCity;
        public string CompanyState;
        public string CompanyZip;
        /// <summary>
        /// Foreign state, postal code and country code sit next to the domestic state and ZIP, and
        /// nothing here picks which set is filled.
        /// </summary>
        public string ForeignState;
        public string ForeignPostal;
        public string CountryCode;
        public string ContactName;
        public string ContactTitle;
        public string ContactPhone;
        public bool ThirdPartyDesigneeIndicator;
        public string ThirdPartyDesigneeName;
        public string ThirdPartyDesigneePin;
        public string ThirdPartyDesigneePhone;
        public bool PaidPreparerIndicator;
        public string PaidPreparerName;
        public string PaidPreparerPTIN;
        public string PaidPreparerPhone;

        public IEnumerable<CountryOption> CountryCodeOptions;
    }

    public class CountryOption
    {
        public string CountryName;
        public string CountryAbbreviation;
    }

    public class PDFContainer
    {
        public byte[] FileBytes { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
    }
}
