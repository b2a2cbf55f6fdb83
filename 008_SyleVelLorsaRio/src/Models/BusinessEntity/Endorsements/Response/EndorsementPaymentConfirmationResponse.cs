/*
 * Payment confirmation for an endorsement, with its detail type and the response that carries it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response
{
    /// <summary>
    /// Says whether the customer's payment was updated and gives the confirmation number;
    /// serialized opt-in, so only these two members are written.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PaymentConfirmationInfo
    {
        [JsonProperty]
        public bool CustomerPayWasUpdated { get; set; }


        [JsonProperty]
        public string ConfirmationNumber { get; set; }
    }

    public class EndorsementPaymenConfirmationResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful = default(bool);
        private PaymentConfirmationInfo _paymentConfirmationInfo = default(PaymentConfirmationInfo);

        public bool Successful { get { return _successful; } set { Set(ref _successful, value); } }
        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        } 

        /// <summary>
        /// PaymentConfirmationInfo starts null and is assigned through the inherited Set; check it
        /// before reading the confirmation number.
        /// </summary>
        public PaymentConfirmationInfo PaymentConfirmationInfo
        {
            get { return _paymentConfirmationInfo; }
            set { Set(ref _paymentConfirmationInfo, value); }
        }

        private List<string> _messages = new List<string>();
    }
}
