/*
 * Holds a bind result: an error list with an error type, the policy number, id and confirmation, a
 * payment URL and token, and a decline flag.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    [Serializable]
    public class ProcessBindResponse
    {
        public IList<string> errors { get; set; }
        public string errorType { get; set; }
        public string policyNumber { get; set; }
        public int policyId { get; set; }
        public string confirmationNumber { get; set; }
        public string paymentUrl { get; set; }
        public string paymentToken { get; set; }
        public bool isDeclined { get; set; }
    }

}
