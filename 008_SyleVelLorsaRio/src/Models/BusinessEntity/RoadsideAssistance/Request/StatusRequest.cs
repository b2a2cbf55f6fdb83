/*
 * Carries the single CallIDX value of a roadside status request, serialised under the JSON key
 * "callIDX".
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Request
{
    public class StatusRequest
    {
        #region Public Properties


        [JsonProperty("callIDX")]
        public string CallIDX { get; set; }

        #endregion Public Properties
    }
}
