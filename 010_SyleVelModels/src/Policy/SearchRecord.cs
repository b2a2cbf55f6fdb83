/*
 * Policy search result data contract whose copy constructor lets derived records such as
 * PolicyModTerm start from an existing record.
 */
namespace SyleVel.Models.Policy
{
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;

    using Newtonsoft.Json;

    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Policy/")]
    public class SearchRecord : Root
    {
        public SearchRecord()
        {
        }

        public SearchRecord(SearchRecord orig)
            : this()
        {
            PolicyId = orig.PolicyId;
            PolicyNumber = orig.PolicyNumber;
            PolicySuffix = orig.PolicySuffix;
            EffectiveDate = orig.EffectiveDate;
            ExpirationDate = orig.ExpirationDate;
            // The copy covers only these seven properties.
            Product = orig.Product;
            SubProduct = orig.SubProduct;
            // ResetDirty comes after every copied assignment; a null orig throws
            // NullReferenceException on the first read.
            ResetDirty();
        }

        protected SearchRecord(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        [DataMember]
        public int PolicyId { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public string PolicySuffix { get; set; }

        [DataMember]
        [JsonProperty("DateEff")]
        public DateTime EffectiveDate { get; set; }

        [DataMember]
        [JsonProperty("DateExp")]
        public DateTime ExpirationDate { get; set; }

        [DataMember]
        public string Product { get; set; }

        [DataMember]
        public string SubProduct { get; set; }
    }
}
