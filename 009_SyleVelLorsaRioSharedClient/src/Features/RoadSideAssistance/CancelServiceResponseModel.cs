/*
 * Converts a cancel response business entity into the client model by copying its success flag and
 * messages.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance
{
    public class CancelServiceResponseModel : IFromBusinessEntity<CancelResponse, CancelServiceResponseModel>
    {
        public bool Successful { get; set; }
        public List<string> Messages { get; set; }

        public static CancelServiceResponseModel FromBusinessEntity(CancelResponse customerResponse)
        {
            // customerResponse must not be null, because its members are read directly.
            return new CancelServiceResponseModel
            {
                Successful = customerResponse.Successful,
                Messages = customerResponse.Messages
            };
        }
    }
}
