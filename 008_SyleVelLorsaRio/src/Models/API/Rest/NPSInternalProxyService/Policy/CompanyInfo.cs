/*
 * Names a firm in full and short form, with street and mailing addresses each split into primary
 * and secondary lines, and two phone numbers.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class CompanyInfo
    {
        public string FirmName { get; set; }
        public string ShortFirmName { get; set; }
        public string Address { get; set; }
        public string SecondaryAddress { get; set; }
        public string MailingAddress { get; set; }
        public string MailingSecondaryAddress { get; set; }
        public string PrimaryPhoneNumber { get; set; }
        public string SecondaryPhoneNumber { get; set; }
    }
}
