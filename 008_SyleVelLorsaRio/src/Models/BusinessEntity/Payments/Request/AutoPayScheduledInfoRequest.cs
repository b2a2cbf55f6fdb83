/*
 * Asks for scheduled autopay information for an account holder and policy; DesiredDraftDay
 * defaults to 1 unless the caller sets another value.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments.Request
{
    public class AutoPayScheduledInfoRequest
    {
        public int AccountHolderID { get; set; }
        public int PolicyID { get; set; }
        public bool IsBilled { get; set; }
        public bool Unbundled { get; set; }
        public string UserName { get; set; }
        public string DesiredPaymentMethod { get; set; }
        public int DesiredDraftDay { get; set; } = 1;
    }
}
