/*
 * Builds the body for committing endorsement options. The constructor demands a non-empty bundle
 * key and presets a suppressed print choice, a fixed processor name and the endorsement
 * transaction code, all of which callers can overwrite through public setters. The static classes
 * list the accepted strings. Under opt-in serialization only the three renamed properties are
 * written, so BundleKey stays out of the JSON.
 */
using System;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    [JsonObject(MemberSerialization.OptIn)]
    public class CommitOptionsRequest : RestRequestObject
    {
        public BundleKey BundleKey { get; private set; }

        [JsonProperty("SelectedPrintOption")]
        public string PrintOption { get; set; }

        [JsonProperty("SystemProcessor")]
        public string ProcessName { get; set; }

        [JsonProperty("TransactionCode")]
        public string TransactionCode { get; set; }

        /// <summary>
        /// Json.NET uses this constructor, and it sets nothing, so a deserialized instance keeps a
        /// null BundleKey.
        /// </summary>
        [JsonConstructor]
        private CommitOptionsRequest()
        {
        }
        public CommitOptionsRequest(BundleKey key)
        {
            if (BundleKey.IsNullOrEmpty(key)) throw new ArgumentNullException(nameof(key));

            BundleKey = key;
            PrintOption = EndorsementPrintOption.Suppress;
            ProcessName = "RSS EComm D2C Orchestration";
            TransactionCode = EndorsementTransactionCode.Endorsement;
        }
    }

    public static class EndorsementPrintOption
    {
        public static readonly string Print = "Print";
        public static readonly string Suppress = "Suppress";
        public static readonly string SendToQA = "SendToQA";
    }

    public static class EndorsementTransactionCode
    {
        /// <summary>
        /// None is the text Uninitialized, not an empty value.
        /// </summary>
        public static readonly string None = "Uninitialized";
        public static readonly string Endorsement = "Endorsement";
        public static readonly string Reinstatement = "Reinstatement";
        public static readonly string Renewal = "Renewal";
        public static readonly string Invoice = "Invoice";
        public static readonly string Nbs = "NBS";
    }
}
