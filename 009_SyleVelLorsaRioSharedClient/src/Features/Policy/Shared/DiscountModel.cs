using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared
{
    /// <summary>
    /// A discount on the policy, a vehicle or a driver. Two discounts with the same code are the
    /// same discount, so a list of them can be made distinct.
    /// </summary>
    public record DiscountModel : IFromBusinessEntity<Discount, DiscountModel>
    {
        public string Code { get; set; }
        public string Description { get; set; }

        public static DiscountModel FromBusinessEntity(Discount entity)
            => new DiscountModel { Code = entity.DiscountCode, Description = entity.DiscountDescription };
    }
}
