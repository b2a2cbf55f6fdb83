/*
 * Maps a household PropertyInfo entity to a flat model. Amounts and deductibles are copied as they
 * are, while the address and each coverage are converted to client models. There is no mapping
 * back to the entity.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Policy;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared
{
    /// <summary>
    /// An insured dwelling of a household policy with its deductibles and coverages.
    /// </summary>
    public class PropertyModel : IFromBusinessEntity<PropertyInfo, PropertyModel>
    {
        public int Id { get; set; }
        public string Type { get; set; }
        public string StructureForm { get; set; }
        public AddressModel Address { get; set; }
        public decimal? Premium { get; set; }
        public decimal? Cost { get; set; }
        public decimal? AllPerilsDeductible { get; set; }
        public decimal? WindOrHailDeductible { get; set; }
        public decimal? HurricaneDeductible { get; set; }
        /// <summary>
        /// Held as text, unlike the other deductibles, which are decimals.
        /// </summary>
        public string MinimumHurricane { get; set; }
        public decimal? NamedStormDeductible { get; set; }
        public bool LiabilityOnly { get; set; }
        public bool UmbrellaOnly { get; set; }
        public bool IsRemoved { get; set; }
        public List<CoverageModel> Coverages { get; set; } = new List<CoverageModel>();

        /// <summary>
        /// A null entity throws. A missing IsRemoved becomes false, and a null coverage list
        /// becomes empty. The address is passed on even when it is null.
        /// </summary>
        public static PropertyModel FromBusinessEntity(PropertyInfo entity)
        {
            return new PropertyModel
            {
                Id = entity.Id,
                Type = entity.Type,
                StructureForm = entity.StrutureForm,
                Address = AddressModel.FromBusinessEntity(entity.Address),
                Premium = entity.Premium,
                Cost = entity.Cost,
                AllPerilsDeductible = entity.AllPerilsDeductible,
                WindOrHailDeductible = entity.WindstormOrHailDeductible,
                HurricaneDeductible = entity.HurricaneDeductible,
                MinimumHurricane = entity.MinimumHurricane,
                NamedStormDeductible = entity.NamedStormDeductible,
                LiabilityOnly = entity.LiabilityOnly,
                UmbrellaOnly = entity.UmbrellaOnly,
                IsRemoved = entity.IsRemoved.GetValueOrDefault(),
                Coverages = entity.Coverages?.Select(CoverageModel.FromBusinessEntity).ToList() ?? new List<CoverageModel>()
            };
        }
    }
}
