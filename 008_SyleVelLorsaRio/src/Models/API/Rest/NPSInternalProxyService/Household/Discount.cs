/*
 * Describes one discount as plain data: its name, id, unit type, group level, description,
 * transaction code and whether it was applied to premium.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household
{
    public class Discount
    {
        public string Name { get; set; }
        public string UnitType { get; set; }
        public string DiscountId { get; set; }
        public int GroupLevel { get; set; }
        public bool AppliedToPremium { get; set; }
        public string Description { get; set; }
        public string TransactionCode { get; set; }
    }
}
