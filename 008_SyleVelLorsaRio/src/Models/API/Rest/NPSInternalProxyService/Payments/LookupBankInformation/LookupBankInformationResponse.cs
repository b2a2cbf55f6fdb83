/*
 * Wraps a BankRouting object that gives a routing number's bank name, address, city, state and
 * zip, all as strings.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.LookupBankInformation
{
    public class LookupBankInformationResponse
    {
        public BankInformation BankRouting { get; set; }
    }

    public class BankInformation
    {
        public string RoutingNumber { get; set; }
        public string BankName { get; set; }
        public string BankAddress { get; set; }
        public string BankCity { get; set; }
        public string BankZip { get; set; }
        public string BankState { get; set; }

    }
}
