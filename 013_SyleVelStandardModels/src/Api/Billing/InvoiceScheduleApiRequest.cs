/*
 * Lists the quotes to build invoice schedules for. The list starts empty rather than null.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Billing
{
    public class InvoiceScheduleApiRequest
    {
        public List<InvoiceQuote> InvoiceQuotes { get; set; } = [ ];
    }
}
