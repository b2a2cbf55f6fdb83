/*
 * Gathers a quote's installment, paid-in-full and down payment amounts with campaign, tracking,
 * employee and phone strings into one serializable record. The amounts are decimal, so cent values
 * are kept exactly.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData
{
    [Serializable]
    public class QuoteVendorData
    {
        public decimal InstallmentAmount { get; set; }
        public decimal PaidInFullAmount { get; set; }
        public decimal DownPaymentAmount { get; set; }
        public string EmployeeID { get; set; }
        public string SavingsCode { get; set; }
        public string ThemeName { get; set; }
        public string CampaignID { get; set; }
        public string ClickId { get; set; }
        public string RSQURL { get; set; }
        public string EmailJobId { get; set; }
        public string LeadJobId { get; set; }
        public string PhoneNumber { get; set; }
    }
}
