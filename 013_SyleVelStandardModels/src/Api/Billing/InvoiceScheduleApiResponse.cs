/*
 * Returns a success flag, messages and invoice schedules. Only InvoiceSchedules starts as an empty
 * list, so Messages can be null.
 */
#region using directives

using System.Collections.Generic;

#endregion

namespace SyleVel.Standard.Models.Api.Billing
{
    public class InvoiceScheduleApiResponse
    {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
        public List<InvoiceSchedule> InvoiceSchedules { get; set; } = [ ];
    }
}
