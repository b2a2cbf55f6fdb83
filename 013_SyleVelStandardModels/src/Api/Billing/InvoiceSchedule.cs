/*
 * Describes one invoice: its sequence numbers, description, invoice and bill dates, down-payment
 * flag, and total amount split into premium and fee.
 */
#region using directives

using System;
using System.Collections.Generic;

#endregion

namespace SyleVel.Standard.Models.Api.Billing
{
    public class InvoiceSchedule
    {
        /// <summary>
        /// The collection expression starts this as an empty list, so callers can add to it without
        /// a null check.
        /// </summary>
        public List<int> InvoiceSequenceNumbers { get; set; } = [ ];
        public string InvoiceDescription { get; set; }
        public DateTime InvoiceDate { get; set; }
        public DateTime BillDate { get; set; }
        public bool IsDownPayment { get; set; }
        public decimal InvoiceAmount { get; set; }
        public decimal PremiumAmount { get; set; }
        public decimal FeeAmount { get; set; }
    }
}
