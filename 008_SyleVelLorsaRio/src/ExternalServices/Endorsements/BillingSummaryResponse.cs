/*
 * Response for a billing summary call that maps JSON tokens onto a BillingSummaryBundleInfo. Its
 * unwrap hook only adds a private AutoMapper profile and leaves the start path as the base
 * configuration sets it.
 */
using AutoMapper;

using Newtonsoft.Json.Linq;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class BillingSummaryResponse: RestResponseObject<BillingSummaryRequest>
    {
        protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
        {
            configuration.Mapper.AddProfile(new BillingSummaryResponseAutoMapperProfile());
        }

        public BillingSummaryResponse(BillingSummaryRequest request, byte[] buffer, bool faulted, string reasonPhrase)
            : base(request, buffer, faulted, reasonPhrase)
        {
        }

        private class BillingSummaryResponseAutoMapperProfile : Profile
        {
            public BillingSummaryResponseAutoMapperProfile()
            {
                // Fills CurrentDue, BalanceRemaining, DownPayment and OtherAmount, each from the
                // like-named path given beside it; no other member is configured here.
                CreateMap<JToken, BillingSummaryBundleInfo>()
                    .ForMember(destination => destination.CurrentDue, fromToken => fromToken.MapFrom("//CurrentDue"))
                    .ForMember(destination => destination.BalanceRemaining, fromToken => fromToken.MapFrom("//BalanceRemaining"))
                    .ForMember(destination => destination.DownPayment, fromToken => fromToken.MapFrom("//DownPayment"))
                    .ForMember(destination => destination.OtherAmount, fromToken => fromToken.MapFrom("//OtherAmount"));
            }
        }
    }
}
