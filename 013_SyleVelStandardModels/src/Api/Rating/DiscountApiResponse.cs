/*
 * One discount, identified by a string id, with its percentage.
 */
namespace SyleVel.Standard.Models.Api.Rating
{
    public class DiscountApiResponse
    {
        public string DiscountId { get; set; }

        public decimal Percentage { get; set; }
    }
}
