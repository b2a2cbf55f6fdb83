/*
 * Describes the full reply of a policy lookup by number. The response wraps a success flag,
 * messages and a correlation id around a PolicyInfo. PolicyInfo groups contact, core, agent,
 * billing and sub-data sections with lists of vehicles, drivers, authorized users and additional
 * interests. Apart from IsSuccessful, every member of the types here is nullable, so any section,
 * list or field can be absent and readers must test before use.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.GetPolicyInformationByPolicyNumber
{
    public class GetPolicyInformationByPolicyNumberResponse
    {
        #region  Public Properties

        /// <summary>
        /// Lets a caller match this response to the request that produced it.
        /// </summary>
        public string? CorrelationId { get; set; }

        /// <summary>
        /// Success (http response 200) or Failiure (exception 500).
        /// </summary>
        public bool IsSuccessful { get; set; }

        /// <summary>
        /// Error messages or warnings.
        /// </summary>
        public List<string>? Messages { get; set; }

        /// <summary>
        /// Value of PolicyInfo
        /// </summary>
        public PolicyInfo? Value { get; set; }

        #endregion Public Properties
    }

    /// <summary>
    /// The list members have no initializer, so a missing list is null rather than empty; test for
    /// null before iterating.
    /// </summary>
    public class PolicyInfo
    {
        public ContactInformation? ContactInformation { get; set;}
        public CoreDetails? CoreDetails { get; set;}
        public AgentDetailsInfo? AgentDetails { get; set;}
        public BillingDetailsInfo? BillingDetails { get; set;}
        public SubDataInfo? SubData { get; set;}
        public List<VehicleInfo>? Vehicles { get; set;}
        public List<DriverInfo>? Drivers { get; set;}
        public List<AuthorizedUserInfo>? AuthorizedUsers { get; set;}
        public List<AdditionalInterestsInfo>? AdditionalInterests { get; set;}
    }

    /// <summary>
    /// Holds the insured's names, email, two addresses and a list of phone numbers, with the home
    /// and garaging addresses in separate types.
    /// </summary>
    public class ContactInformation
    {
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        public string? MiddleName { get; set;}
        public string? EmailAddress { get; set; }
        public HomeAddress? HomeAddress { get; set;}
        public GaragingAddress? GaragingAddress { get; set;}
        public List<PhoneNumber>? PhoneNumbers { get; set;}
    }

    public class HomeAddress
    {
        public string? Address { get; set;}
        public string? SecondaryAddress { get; set;}
        public string? City { get; set;}
        public string? State { get; set;}
        public string? ZipCode { get; set;}
    }

    /// <summary>
    /// Has the same five members as HomeAddress but is a distinct type with no shared base, so
    /// converting between them means copying each member.
    /// </summary>
    public class GaragingAddress
    {
        public string? Address { get; set;}
        public string? SecondaryAddress { get; set;}
        public string? City { get; set;}
        public string? State { get; set;}
        public string? ZipCode { get; set;}
    }

    /// <summary>
    /// Every consent flag is a nullable bool, so null is distinct from false and shows the value
    /// was not supplied.
    /// </summary>
    public class PhoneNumber
    {
        public bool? AllowMarketingCalls { get; set; }
        public bool? AllowMarketingTexts { get; set; }
        public bool? AllowServiceCalls { get; set; }
        public bool? AllowServiceTexts { get; set; }
        public string? Number { get; set; }
        public int? PhoneNumberId { get; set; }
        public int? Priority { get; set; }
        public string? Type { get; set; }
        public int? UnitId { get; set; }
        public string? UnitTypeCode { get; set; }
    }

    /// <summary>
    /// PaymentPlan here is an int?, while BillingDetailsInfo holds PaymentPlan as a string?, so the
    /// two cannot be compared without conversion.
    /// </summary>
    public class CoreDetails
    {
        public int? AgentId { get; set;}
        public decimal? Cost { get; set;}
        public DateTime? EffectiveDate { get; set;}
        public DateTime? ExpirationDate { get; set;}
        public int? MasterAccountId { get; set;}
        public string? PaymentMethod { get; set;}
        public int? PaymentPlan { get; set;}
        public int? PolicyId { get; set;}
        public string? PolicyNumber { get; set;}
        public string? Product { get; set;}
        public string? ProductVersion { get; set;}
        public int? QuoteNumber { get; set;}
        public string? State { get; set;}
        public string? SubProduct { get; set;}
        public decimal? AmountDue { get; set;}
        public decimal? RemainingBalance { get; set;}
        public string? PolicyStatus { get; set;}
        public int? MaximumEndorsementNumber { get; set;}
        public DateTime? MaximumEffectiveDate { get; set;}
        public string? DistributionChannel { get; set;}
        public string? SiteName { get; set;}
    }

    /// <summary>
    /// Gathers amounts, dates, collection state and insured contact details for billing; amounts
    /// are decimal? and dates DateTime?, so none of them defaults to zero or DateTime.MinValue.
    /// </summary>
    public class BillingDetailsInfo
    {
        public DateTime? AmountDueDate { get; set;}
        public DateTime? LastPaymentReceivedDate { get; set;}
        public decimal? CurrentAmountDue { get; set;}
        public decimal? RemainingBalanceAmount { get; set;}
        public decimal? LastPaymentAmount { get; set;}
        public decimal? TotalPremiumAmount { get; set;}
        public int? CollectionId { get; set;}
        public bool? WasSentToCollectionAgency { get; set;}
        public string? LatestCollectionAction { get; set; }
        public string? Status { get; set;}
        public string? EndorsementTransactionCode { get; set;}
        public string? PolicyNumber { get; set;}
        public string? PolicyTerm { get; set;}
        public string? InsuredEmail { get; set;}
        public string? InsuredFullName { get; set;}
        public InsuredAddress? InsuredAddress { get; set;}
        public string? DocumentDeliveryMethod { get; set;}
        public string? PaymentPlan { get; set;}
        public string? PaymentMethod { get; set;}
        public string? CustomerCareNumber { get; set;}
        public string? InsuredPhoneNumber { get; set;}
        public decimal? MinimumAmountDue { get; set;}
        public DateTime? MinimumDueDate { get; set;}
    }

    /// <summary>
    /// Uses MailingAddress and SecondaryMailingAddress where the other address types use Address
    /// and SecondaryAddress, so mapping code must rename those two members.
    /// </summary>
    public class InsuredAddress
    {
        public string? MailingAddress { get; set;}
        public string? SecondaryMailingAddress { get; set;}
        public string? City { get; set;}
        public string? State { get; set;}
        public string? ZipCode { get; set;}
    }
}
