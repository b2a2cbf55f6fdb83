/*
 * Builds the client-side view of a submitted roadside request from the business entity, carrying
 * over only its three identifiers.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance
{
    public class RoadSideCustomerResponseModel : IFromBusinessEntity<CustomerResponse, RoadSideCustomerResponseModel>
    {
        public string RequestID { get; set; }
        public string CallIDX { get; set; }
        public string POPaymentIDX { get; set; }

        public static RoadSideCustomerResponseModel FromBusinessEntity(CustomerResponse customerResponse)
        {
            // The identifiers are copied as strings with no checks, and
            // RoadSideService.SubmitCustomerRequest fills its response Value from this.
            return new RoadSideCustomerResponseModel
            {
                RequestID = customerResponse.RequestID,
                CallIDX = customerResponse.CallIDX,
                POPaymentIDX = customerResponse.POPaymentIDX
            };
        }
    }
}
