/*
 * Flat data contract on a LinkedRoot holding an AgtID, a cost, dates, Ins-prefixed name, address
 * and phone values, product fields and a quote number, with every property a plain DataMember.
 */
namespace SyleVel.Models.Quote
{
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;

    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Quote/")]
    public class EcommRetrieveQuoteState : LinkedRoot
    {
        public EcommRetrieveQuoteState()
        {
        }

        [DataMember]
        public int AgtID { get; set; }

        /// <summary>
        /// Cost is a plain decimal with no CurrencyConverter attached, so it serializes as a JSON
        /// number.
        /// </summary>
        [DataMember]
        public decimal Cost { get; set; }

        /// <summary>
        /// DateEff and InsDOB are non-nullable, so an unset value is DateTime.MinValue rather than
        /// null.
        /// </summary>
        [DataMember]
        public DateTime DateEff { get; set; }

        [DataMember]
        public string DistributionChannel { get; set; }

        [DataMember]
        public string InsAdr { get; set; }

        [DataMember]
        public string InsAdr2 { get; set; }

        [DataMember]
        public string InsCity { get; set; }

        [DataMember]
        public string InsContactPhone { get; set; }

        [DataMember]
        public DateTime InsDOB { get; set; }

        [DataMember]
        public string InsFirstName { get; set; }

        [DataMember]
        public string InsLastName { get; set; }

        [DataMember]
        public string InsMiddleName { get; set; }

        [DataMember]
        public string InsState { get; set; }

        [DataMember]
        public string InsZip { get; set; }

        [DataMember]
        public string Product { get; set; }

        /// <summary>
        /// QuoteNum and AgtID are 0 when absent.
        /// </summary>
        [DataMember]
        public int QuoteNum { get; set; }

        [DataMember]
        public string Site { get; set; }

        [DataMember]
        public string SubProduct { get; set; }

        [DataMember]
        public string UserType { get; set; }
    }
}
