/*
 * Adds the fax number and recipient name to the shared IDCardRequest fields.
 */
namespace SyleVel.LorsaRio.ExternalServices.Documents
{
    public class SendFaxRequest : IDCardRequest
    {
        public string FaxNumber { get; set; }
        public string FaxToName { get; set; }
    }
}
