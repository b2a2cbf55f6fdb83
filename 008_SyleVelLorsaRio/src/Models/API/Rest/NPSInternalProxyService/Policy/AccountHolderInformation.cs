/*
 * Holds an account holder's contact data as four separate lists: addresses, email addresses,
 * people and phone numbers. None is initialized, so each stays null until assigned or
 * deserialized.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    /// <summary>
    /// GetAccountHolderInfo Account Holder Information
    /// </summary>
    public class AccountHolderInformation
    {
        public List<AddressInfo> Addresses { get; set; }
        public List<EmailAddressInfo> EmailAddresses  { get; set; }
        public List<Person> People  { get; set; }
        public List<PhoneNumberInfo> PhoneNumbers { get; set; }
    }
}
