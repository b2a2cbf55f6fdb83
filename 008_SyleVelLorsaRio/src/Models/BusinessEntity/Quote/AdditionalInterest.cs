using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.AgentInfo;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    /// <summary>
    /// type = Lienholder | Loss Payee | Booked As | [blank]
    /// relationship = Lienholder | Loss Payee | Booked As | [blank]
    /// deliveryMethod = email (delivered via email) | "" (delivered via mail)
    /// phoneType = Residence | Work 
    /// </summary>
    [Serializable]
    public class AdditionalInterest
    {
        /// <summary>
        /// Id identifies the interest itself; VehicleId ties it to one vehicle and QuoteNumber to
        /// its quote.
        /// </summary>
        public int Id { get; set; }
        public Address? Address { get; set; }
        public string? DeliveryMethod { get; set; }
        public string? Email { get; set; }
        public string Name { get; set; }
        public string? PhoneType { get; set; }
        public string? PhoneNumber { get; set; }
        public int QuoteNum { get; set; }
        public string? Relationship { get; set; }
        /// <summary>
        /// Only a token and the last four digits of the SSN are held here, never the full number.
        /// </summary>
        public Guid SSNToken { get; set; }
        public string? SSNLastFour { get; set; }
        /// <summary>
        /// Type and Relationship take the values listed in the class summary, and a blank value is
        /// allowed.
        /// </summary>
        public string? Type { get; set; }
        public int VehicleId { get; set; }
    }
}
