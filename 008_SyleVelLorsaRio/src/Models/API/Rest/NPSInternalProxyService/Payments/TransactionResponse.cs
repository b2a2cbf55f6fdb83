/*
 * Holds a processor transaction outcome: an authorization code, a response code and message, a
 * status string, a procedure status and a new card id. The strings start empty rather than null.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments
{
    public class TransactionResponse
    {
        public string AuthorizationCode { get; set; } = string.Empty;
        public ResponseCode ResponseCode { get; set; }
        public string ResponseMessage { get; set; } = string.Empty;
        public string TransactionStatus { get; set; } = string.Empty;
        public ProcedureStatus ProcedureStatus { get; set; }
        public Guid NewCustomerCCID { get; set; } = System.Guid.Empty;
    }
}
