/*
 * Maps the JSON body of a rate change reply onto a PolicyRateChangeInfo, where vehicle rows and
 * additional product rows land in two separate lists. Unwrapping starts at the StartPath node, and
 * the nested profile tells AutoMapper how to turn that token and each selected array element into
 * line items. After both lists are filled, one AfterMap per list folds its rows into a single
 * Total row and appends it. A list with no rows still ends up with one zero Total row.
 */
using AutoMapper;
using Newtonsoft.Json.Linq;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;

using System.Linq;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class RateChangeResponse : RestResponseObject<RateChangeRequest>
	{
		private class AutoMapperProfile : Profile
		{
			/// <summary>
			/// OnConfigureUnwrap copies this JSONPath into the unwrap configuration, so the mapped
			/// token is the object found under Value.Value and not the raw root.
			/// </summary>
			public string StartPath = "$.Value.Value";

			/// <summary>
			/// Names the Vehicles and VehicleFees arrays, and [*] selects each element of them.
			/// Every selected element becomes one LineItem through the second map below.
			/// </summary>
			private readonly string VehicleLineItemsPath = "('Vehicles','VehicleFees')[*]";
			private readonly string AdditionalProductsPath = "('Ancillaries','AdditionalProducts','AncillaryFees','AdditionalProductsFees')[*]";

			public AutoMapperProfile()
			{
				// The AfterMap actions run after both lists are mapped, so each total sums only
				// the mapped rows and never its own Total row.
				this.CreateMap<JToken, PolicyRateChangeInfo>()
					.ForMember(destination => destination.VehicleLineItems, map => map.MapFrom(source => source.SelectTokens(VehicleLineItemsPath)))
					.ForMember(destination => destination.AdditionalProductLineItems, map => map.MapFrom(source => source.SelectTokens(AdditionalProductsPath)))
					.AfterMap((source, destination) =>
					{
						// The seed is a zero Total line, so an empty list still gets a Total line
						// with the Total description and line type.
						var total = destination.VehicleLineItems.Aggregate(
							new PolicyRateChangeInfo.LineItem() { Description = "Total", LineType = PolicyRateChangeInfo.LineItemType.Total },
							(total, line) => new PolicyRateChangeInfo.LineItem()
							{
								Description = "Total",
								CurrentTerm = total.CurrentTerm + line.CurrentTerm,
								ModifiedTerm = total.ModifiedTerm + line.ModifiedTerm,
								CurrentTotal = total.CurrentTotal + line.CurrentTotal,
								ModifiedTotal = total.ModifiedTotal + line.ModifiedTotal,
								LineType = PolicyRateChangeInfo.LineItemType.Total
							});
						// The Total row is appended last. For rows with CurrentTerm 100 and 50, it
						// carries 150.
						destination.VehicleLineItems.Add(total);
					})
					.AfterMap((source, destination) =>
					{
						// This is the same fold as above, applied to the ancillary and additional
						// product rows.
						var total = destination.AdditionalProductLineItems.Aggregate(
							new PolicyRateChangeInfo.LineItem() { Description = "Total", LineType = PolicyRateChangeInfo.LineItemType.Total },
							(total, line) => new PolicyRateChangeInfo.LineItem()
							{
								Description = "Total",
								CurrentTerm = total.CurrentTerm + line.CurrentTerm,
								ModifiedTerm = total.ModifiedTerm + line.ModifiedTerm,
								CurrentTotal = total.CurrentTotal + line.CurrentTotal,
								ModifiedTotal = total.ModifiedTotal + line.ModifiedTotal,
								LineType = PolicyRateChangeInfo.LineItemType.Total
							});
						destination.AdditionalProductLineItems.Add(total);
					});

				// A token whose JSON path contains "Fee" takes its description from FeeName. That
				// covers elements of VehicleFees, AncillaryFees and AdditionalProductsFees. Any
				// other token uses VehicleDescriptor.
				this.CreateMap<JToken, PolicyRateChangeInfo.LineItem>()
					.ForMember(destination => destination.Description, map => map.MapFrom(source => source.Path.Contains("Fee") ? source.Value<string>("FeeName") : source.Value<string>("VehicleDescriptor")))
					.ForMember(destination => destination.CurrentTerm, map => map.MapFrom(source => source.Value<decimal>("CurrentValue")))
					.ForMember(destination => destination.ModifiedTerm, map => map.MapFrom(source => source.Value<decimal>("ModifiedValue")))
					.ForMember(destination => destination.CurrentTotal, map => map.MapFrom(source => source.Value<decimal>("CurrentTotal")))
					.ForMember(destination => destination.ModifiedTotal, map => map.MapFrom(source => source.Value<decimal>("ModifiedValue")))
					.ForMember(destination => destination.ModifiedTotal, map => map.MapFrom(source => source.Value<decimal>("ModifiedTotal")))
					.ForMember(destination => destination.LineType, map => {
						// Only tokens whose path contains "Fee" get LineType Fee. For any other
						// token the member is not mapped and keeps whatever value LineItem starts
						// with.
						map.PreCondition(source => source.Path.Contains("Fee"));
						map.MapFrom(source => PolicyRateChangeInfo.LineItemType.Fee);
					});
			}
		}

		protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
		{
			var profile = new AutoMapperProfile();

			// StartPath and the profile are set before the base call, so the base sees the
			// finished configuration.
			configuration.StartPath = profile.StartPath;

			configuration.Mapper.AddProfile(profile);

			base.OnConfigureUnwrap(configuration);
			return;
		}

		public RateChangeResponse(RateChangeRequest request) : base(request) { }
		public RateChangeResponse(RateChangeRequest request, byte[] data) : base(request, data) { }
		public RateChangeResponse(RateChangeRequest request, byte[] data, bool faulted, string reasonPhrase) : base(request, data, faulted, reasonPhrase) { }
	}
}
