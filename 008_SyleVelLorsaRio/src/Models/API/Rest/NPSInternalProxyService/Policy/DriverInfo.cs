/*
 * One driver on a personal-line policy. It holds names, licence state and number, birth date and
 * age, status, relationship and marital status, and violation points. It also holds the
 * endorsement and transaction code that touched the driver, email contact, and driver-level
 * discounts.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class DriverInfo
    {
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public int? EndorsementNumber { get; set; }
        public string TransactionCode { get; set; }
        public int? DriverNumber { get; set; }
        public DateTime? BirthDate { get; set; }
        public string DriverLicenseState { get; set; }
        public string DriverLicenseNumber { get; set; }
        /// <summary>
        /// Gender and Sex are separate strings; the class keeps no link between them.
        /// </summary>
        public string Gender { get; set; }
        public string Sex { get; set; }
        public string Relationship { get; set; }
        public string MaritalStatus { get; set; }
        public string DriverStatus { get; set; }
        /// <summary>
        /// AgeInYears is stored as given, not computed from BirthDate.
        /// </summary>
        public int? AgeInYears { get; set; }
        public int? ViolationPoints { get; set; }
        /// <summary>
        /// Both a single EmailAddress and a list EmailAddresses exist; neither is filled from the
        /// other.
        /// </summary>
        public EmailAddressInfo EmailAddress { get; set; }
        public List<EmailAddressInfo> EmailAddresses { get; set; }
        public List<Discount> Discounts { get; set; }
    }
}
