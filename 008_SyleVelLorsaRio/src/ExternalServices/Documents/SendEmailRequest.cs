/*
 * Adds the recipient's email address and name to the shared IDCardRequest fields.
 */
namespace SyleVel.LorsaRio.ExternalServices.Documents
{
    public class SendEmailRequest : IDCardRequest
    {
        public string EmailAddress { get; set; }
        public string EmailToName { get; set; }
    }
}
