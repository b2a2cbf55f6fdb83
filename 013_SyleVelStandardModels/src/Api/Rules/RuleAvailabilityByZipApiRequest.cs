/*
 * Rule availability lookup by state, zip, firm, channel, product and rule number, with a DateTime
 * effective date.
 */
using System;

namespace SyleVel.Standard.Models.Api.Rules
{
    public class RuleAvailabilityByZipApiRequest
    {
        public string State { get; set; }

        public string RuleNumber { get; set; }

        public string ZipCode { get; set; }

        public int FirmId { get; set; }

        public string Channel { get; set; }

        public string Product { get; set; }

        public DateTime EffectiveDate { get; set; }
    }
}
