using System;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.AutoPay.Household
{
    /// <summary>
    /// Represents an AutoPay FI service installment schedule info object.
    /// </summary>
    [JsonObject]
    public class InstallmentScheduleInfo
    {
        /// <summary>
        /// Gets or sets the invoice sequence number.
        /// </summary>
        public int InvSeqNo { get; set; }

        /// <summary>
        /// Gets or sets the premium invoice description.
        /// </summary>
        public string PremInvDesc { get; set; }

        /// <summary>
        /// Gets or sets the premium invoice date.
        /// </summary>
        public DateTime PremInvDate { get; set; }

        /// <summary>
        /// Gets or sets the bill date.
        /// </summary>
        public DateTime BillDate { get; set; }

        /// <summary>
        /// Gets or sets the premium invoice amount.
        /// </summary>
        public decimal PremAmt { get; set; }

        /// <summary>
        /// Gets or sets the tax amount.
        /// </summary>
        public decimal TaxAmt { get; set; }

        /// <summary>
        /// Gets or sets the fee amount.
        /// </summary>
        public decimal FeeAmt { get; set; }

        /// <summary>
        /// Gets or sets the unique quote number.
        /// </summary>
        public int QuoteNum { get; set; }

        /// <summary>
        /// Gets or sets the policy identifier.
        /// </summary>
        public int PolicyID { get; set; }

        /// <summary>
        /// Gets or sets the premium invoice amount (temporary).
        /// </summary>
        public decimal PremInvAmtTemp { get; set; }

        /// <summary>
        /// Gets or sets the premium amount (temporary).
        /// </summary>
        public decimal PremAmtTemp { get; set; }

        /// <summary>
        /// Gets or sets the fee amount (temporary).
        /// </summary>
        public decimal FeeAmtTemp { get; set; }

        /// <summary>
        /// Gets or sets the tax amount (temporary).
        /// </summary>
        public decimal TaxAmtTemp { get; set; }

        /// <summary>
        /// Gets or sets the entered date.
        /// </summary>
        public DateTime EnteredDate { get; set; }

        /// <summary>
        /// Gets or sets the entered by.
        /// </summary>
        public string EnteredBy { get; set; }

        /// <summary>
        /// Gets or sets the product.
        /// </summary>
        public string Product { get; set; }

        /// <summary>
        /// Gets or sets the downpayment flag.
        /// </summary>
        public bool Downpayment { get; set; }

        /// <summary>
        /// Gets or sets the nsf flag.
        /// </summary>
        public bool NSF { get; set; }

        /// <summary>
        /// Gets or sets the don't change flag.
        /// </summary>
        public bool DontChg { get; set; }

        /// <summary>
        /// Gets or sets the endorsement number.
        /// </summary>
        public int EndmtNum { get; set; }

        /// <summary>
        /// Gets or sets the bill to.
        /// </summary>
        public string BillTo { get; set; }

        /// <summary>
        /// Gets or sets the waived flag.
        /// </summary>
        public bool Waived { get; set; }

        /// <summary>
        /// Gets or sets the structure id.
        /// </summary>
        public int StructureID { get; set; }

        /// <summary>
        /// Gets or sets the premium invoice amount.
        /// </summary>
        public decimal PremInvAmt { get; set; }

        /// <summary>
        /// Gets or sets the reapply of add flag.
        /// </summary>
        public bool ReapplyOfAdd { get; set; }

        /// <summary>
        /// Gets or sets the transaction code.
        /// </summary>
        public string TransCode { get; set; }

        /// <summary>
        /// Gets or sets the model state.
        /// </summary>
        public Modelstate ModelState { get; set; }
    }
}
