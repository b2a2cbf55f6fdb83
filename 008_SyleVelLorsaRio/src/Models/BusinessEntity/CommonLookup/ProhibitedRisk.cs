/*
 * A plain record holding display text and order, a question id, and an effective and an expiration
 * date.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup
{
    public class ProhibitedRisk
    {
        public int DisplayOrder { get; set; }
        public string DisplayText { get; set; }
        public DateTime EffectiveDate { get; set; }
        public DateTime ExpirationDate { get; set; }
        public int QuestionId { get; set; }
    }
}
