/*
 * Models for reading and changing household contact details. ContactPreferencesRequest flattens
 * email, marketing and transactional email consent, phone numbers, policy id and who made the
 * change with an endorsement effective date; UpdateContactInfoRequest nests a ContactInformation
 * block and a MailingAddress instead. Both response types carry Success and IsSuccessful as
 * separate flags with messages. PhoneNumber splits a number into area code, prefix, line number
 * and extension, with per-number call and text consent, a type and a priority.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.ContactPreferences
{
    public class ContactInformation
    {
        public List<PhoneNumber> PhoneNumbers { get; set; }
        public string EmailAddress { get; set; }
        public bool AllowMarketingEmails { get; set; }
        public bool AllowTransactionalEmails { get; set; }
    }

    public class ContactPreferencesRequest
    {
        public bool AllowMarketingEmails { get; set; }
        public bool AllowTransactionalEmails { get; set; }
        public string EmailAddress { get; set; }
        public int EmployeeNumber { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date is sent as DateTime.MinValue; DateEffective in
        /// UpdateContactInfoRequest behaves the same.
        /// </summary>
        public DateTime EndorsementDateEffective { get; set; }
        public string LoginType { get; set; }
        public List<PhoneNumber> PhoneNumbers { get; set; }
        public int PolicyId { get; set; }
        public string UserName { get; set; }
    }

    public class ContactPreferencesResponse
    {
        public List<string> Messages { get; set; }
        /// <summary>
        /// Independent of IsSuccessful below; nothing here keeps the two in step.
        /// </summary>
        public bool Success { get; set; }
        public bool IsSuccessful { get; set; }
    }

    public class MailingAddress
    {
        public string City { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// Nullable, so an address with no expiry carries null.
        /// </summary>
        public DateTime? ExpirationDate { get; set; }
        public string InCareOf { get; set; }
        public string State { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Zip { get; set; }
        public string ZipExtension { get; set; }
    }

    public class PhoneNumber
    {
        public string AreaCode { get; set; }
        public string Prefix { get; set; }
        public string LineNumber { get; set; }
        public string Extension { get; set; }
        public string Type { get; set; }
        public bool AllowServiceCalls { get; set; }
        public bool AllowServiceTexts { get; set; }
        public int Priority { get; set; }
    }

    public class UpdateContactInfoRequest
    {
        public string UserName { get; set; }
        public string LoginType { get; set; }
        public int EmployeeNum { get; set; }
        public DateTime DateEffective { get; set; }
        public ContactInformation ContactInformation { get; set; }
        public MailingAddress MailingAddress { get; set; }
    }

    public class UpdateContactInfoResponse
    {
        public bool Success { get; set; }
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
    }
}
