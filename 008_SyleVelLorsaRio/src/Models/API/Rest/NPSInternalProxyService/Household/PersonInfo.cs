/*
 * Extends the shared policy Person model with contact, license, birth date, operator type and
 * transaction code fields, plus a list of phone numbers that stays null until set.
 */
using System.Text.Json.Serialization;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household
{
    public class PersonInfo : Person
    {
        public string EmailAddress { get; set; }
        public string LicenseState { get; set; }
        public string LicenseNumber { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public List<PhoneNumberInfo> PhoneNumbers { get; set; }
        public string OperatorType { get; set; }
        public string TransactionCode { get; set; }
    }
}
