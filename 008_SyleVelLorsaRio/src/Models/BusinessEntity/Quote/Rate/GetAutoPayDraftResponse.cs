/*
 * Returns auto-pay draft date choices grouped under integer keys, with the first draft date as
 * text.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate
{
    public class GetAutoPayDraftResponse
    {
        public IDictionary<int, IList<DateTime>> ScheduleOptions { get; set; }

        public string FirstDraftDate { get; set; }
    }
}
