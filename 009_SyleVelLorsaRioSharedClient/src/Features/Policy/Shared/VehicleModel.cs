/*
 * Maps a Vehicle entity to a display model. The name is built from year, make and model, and
 * coverages and discounts are converted to client models. Nullable removal and self-propelled
 * flags become false when absent, while suspension stays nullable.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared
{
    public class VehicleModel : IFromBusinessEntity<Vehicle, VehicleModel>
    {
        public int? UnitNumber { get; set; }
        public string Type { get; set; }
        public int? Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Joins only non-empty parts with single spaces. For example, Year null, Make "A" and
        /// Model "B" give "A B", and with all three empty the result is "".
        /// </summary>
        public string Name => string.Join(" ", new[] { Year?.ToString(), Make, Model }.Where(n => !string.IsNullOrEmpty(n)));
        /// <summary>
        /// Returns the same string as Name.
        /// </summary>
        public string FullName => Name;
        public string VehicleIdentificationNumber { get; set; }
        public string VinSymbol { get; set; }
        public bool IsRemoved { get; set; }
        public bool IsSelfPropelled { get; set; }
        public bool? IsSuspended { get; set; }
        public AddressModel GaragingAddress { get; set; }
        public List<CoverageModel> Coverages { get; set; } = new List<CoverageModel>();
        public List<DiscountModel> Discounts { get; set; } = new List<DiscountModel>();

        /// <summary>
        /// A null entity throws, and null coverage or discount lists become empty lists.
        /// </summary>
        public static VehicleModel FromBusinessEntity(Vehicle entity)
        {
            return new VehicleModel
            {
                UnitNumber = entity.UnitNumber,
                Type = entity.Type,
                Year = entity.Year,
                Make = entity.Make,
                Model = entity.Model,
                VehicleIdentificationNumber = entity.VehicleIdentificationNumber,
                VinSymbol = entity.VinSymbol,
                IsRemoved = entity.IsRemoved.GetValueOrDefault(),
                IsSelfPropelled = entity.IsSelfPropelled.GetValueOrDefault(),
                IsSuspended = entity.IsSuspended,
                GaragingAddress = AddressModel.FromBusinessEntity(entity.GaragingAddress),
                Coverages = entity.Coverages?.Select(CoverageModel.FromBusinessEntity).ToList() ?? new List<CoverageModel>(),
                Discounts = entity.Discounts?.Select(DiscountModel.FromBusinessEntity).ToList() ?? new List<DiscountModel>()
            };
        }
    }
}
