/*
 * Asks for scheduled auto-pay info by account holder id and policy id, with billed and unbundled
 * flags.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.AutoPay
{
    public class APIAutoPayScheduledInfoRequest
    {
        public int AccountHolderID { get; set; }
        public int PolicyID { get; set; }
        public bool IsBilled { get; set; }
        public bool Unbundled { get; set; }
    }

}
