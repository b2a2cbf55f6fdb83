/*
 * Adds postal delivery fields to IDCardRequest: two address lines, a combined city-state-zip
 * string and the recipient address.
 */
namespace SyleVel.LorsaRio.ExternalServices.Documents
{
    public class SendPostalMailRequest : IDCardRequest
    {
        public string MailAddress1 { get; set; }
        public string MailAddress2 { get; set; }
        public string MailCityStateZip { get; set; }
        public string MailToAddress { get; set; }
    }  
}
