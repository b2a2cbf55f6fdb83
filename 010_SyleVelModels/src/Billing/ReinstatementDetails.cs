using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using SyleVel.Models.Json.Converters;

namespace SyleVel.Models.Billing
{
    [Serializable]
#if !__IOS__
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
#endif
    public class ReinstatementDetails : Root
    {
        private bool m_isEligible;
        private bool m_enabled;
        private bool m_flatCancelPaymentAvailable;
        private bool m_reinstateWithLapse;

        public ReinstatementDetails()
        {
            Messages = new Dictionary<int, string>();
        }

#if !__IOS__
        protected ReinstatementDetails(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
#endif

#if !__IOS__
        [DataMember]
#endif
        public bool IsEligible
        {
            get { return m_isEligible; }
            set { m_isEligible = value; }
        }
#if !__IOS__
        [DataMember]
#endif
        public string Message { get; set; }

#if !__IOS__
        [DataMember]
#endif
        [JsonProperty("Hash")]
        public Dictionary<int, string> Messages { get; private set; }

#if !__IOS__
        [DataMember]
#endif
        public bool Enabled
        {
            get { return m_enabled && IsEligible; }
            set { m_enabled = value; }
        }
#if !__IOS__
        [DataMember]
#endif
        public bool FlatCancelPaymentAvailable
        {
            get { return m_flatCancelPaymentAvailable; }
            set { m_flatCancelPaymentAvailable = value; }
        }
#if !__IOS__
        [DataMember]
#endif
        public bool ReinstateWithLapse
        {
            get { return m_reinstateWithLapse && Enabled; }
            set { m_reinstateWithLapse = value; }
        }
#if !__IOS__
        [DataMember]
#endif
        public bool ReinstateWithoutLapse
        {
            get { return !m_reinstateWithLapse && Enabled; }
            set { m_reinstateWithLapse = !value; }
        }
#if !__IOS__
        [DataMember]
#endif
        [JsonProperty("AmountDue")]
        [JsonConverter(typeof(CurrencyConverter))]
        public decimal? ReinstatementAmountDue { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public decimal? NextAmountDue { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string ToolTip { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public bool RenewalTermAvailable { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string TransactionCode { get; set; }
    }
}
