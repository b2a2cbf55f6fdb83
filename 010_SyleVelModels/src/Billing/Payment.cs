using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SyleVel.Models.Billing
{
    [Serializable]
#if !__IOS__
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
#endif
    public class Payment : Root
    {
        public Payment()
        {
        }

#if !__IOS__
        protected Payment(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
#endif

#if !__IOS__
        [DataMember]
#endif
        public decimal Amount { get; set; }
#if !__IOS__
        [DataMember]
#endif
        [JsonConverter(typeof(StringEnumConverter))]
        public PaymentType PmtType { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string CreditCardNumber { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string CreditCardHolderName { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public DateTime CreditCardExpDate { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string CreditCardZip { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string CreditCardCVV { get; set; }
#if !__IOS__
        [DataMember]
#endif
        [JsonConverter(typeof(StringEnumConverter))]
        public CardType? CreditCardType { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public bool IsDebitCard { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string ECheckAccountNum { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string ECheckNum { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string ECheckBankName { get; set; }
#if !__IOS__
        [DataMember]
#endif
        [JsonConverter(typeof(StringEnumConverter))]
        public BankAccountType? AccountType { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string ECheckAccountHolderName { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string ECheckRoutingNum { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string TranNumber { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string UserName { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public int UserId { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public int AgentId { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public bool IsReinstate { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public decimal PremiumDueBeforePayment { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public bool ReinstateWithLapse { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public bool StatementOfNoLoss { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public DateTime ReinstateDateEffective { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public bool StatementOfNoLossOverride { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public bool ReinstateRulesOverride { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public bool ReinstatePaymentAmountOverride { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public bool QuickPay { get; set; }
#if !__IOS__
        [DataMember]
#endif
        [JsonProperty("PmtSource")]
        [JsonConverter(typeof(StringEnumConverter))]
        public PaymentSource PaymentSource { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public bool CustomerPaySave { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public bool CustomerPayDefault { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public Guid CustomerPayID { get; set; }
    }
}
