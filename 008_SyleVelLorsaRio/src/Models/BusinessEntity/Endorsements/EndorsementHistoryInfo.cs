/*
 * Records one processed endorsement: dates, the premium change, the resulting premium and a
 * description. The prior premium is derived from the other two premium amounts.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using System;

    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementHistoryInfo
    {
        #region Properties
        [JsonProperty]
        public String Key { get; private set; }

        [JsonProperty]
        public DateTime DateProcessed { get; private set; }

        [JsonProperty]
        public DateTime DateEffective { get; private set; }

        [JsonProperty]
        public Decimal ChangeInPremium { get; private set; }

        [JsonProperty]
        public Decimal NewPremium { get; private set; }

        /// <summary>
        /// Not serialized. Worked example: NewPremium 1200 and ChangeInPremium 150 give 1050. A
        /// negative change, such as -50, gives 1250.
        /// </summary>
        public Decimal PriorPremium { get { return (NewPremium - ChangeInPremium); } }

        [JsonProperty]
        public String Description { get; private set; }
        #endregion Properties

        public EndorsementHistoryInfo(String key)
        {
            // Rejects null, empty and whitespace-only keys alike with ArgumentNullException.
            if (String.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentNullException("key");
            }
            Key = key;
        }//End of Constructor
    }//End of Class EndorsementHistoryInfo
}//End of Namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
