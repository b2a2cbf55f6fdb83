/*
 * Describes one scheduled invoice line as a change-tracking object. It holds the invoice sequence,
 * policy id, product, description, invoice and bill dates, a down payment flag, amounts, a list of
 * invoice sequence numbers and a New flag. The constructors forward to ChangeTrackingRoot, and the
 * second passes its tracking flags through. Every scalar goes through Set with a true third
 * argument, and the list goes through SetDirty.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    public class ScheduledInfo : ChangeTrackingRoot
    {
        public ScheduledInfo() : base()
        {
        }

        public ScheduledInfo(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        #region Public / Protected Methods

        #endregion Public / Protected Methods

        #region Public / Protected Properties

        /// <summary>
        /// Holds a single sequence number, while InvoiceSequenceNumbers can hold several; nothing
        /// here ties the two together.
        /// </summary>
        private int _invSeqNo;
        public int InvSeqNo
        {
            get { return _invSeqNo; }
            set { Set(ref _invSeqNo, value, true); }
        }

        private int _policyId;
        public int PolicyID
        {
            get { return _policyId; }
            set { Set(ref _policyId, value, true); }
        }

        private string _product;
        public string Product
        {
            get { return _product; }
            set { Set(ref _product, value, true); }
        }

        private string _premInvDesc;
        public string PremInvDesc
        {
            get { return _premInvDesc; }
            set { Set(ref _premInvDesc, value, true); }
        }

        /// <summary>
        /// DateTime value types, so unset dates hold default(DateTime), not null.
        /// </summary>
        private DateTime _premInvDate;
        public DateTime PremInvDate
        {
            get { return _premInvDate; }
            set { Set(ref _premInvDate, value, true); }
        }

        private DateTime _billDate;
        public DateTime BillDate
        {
            get { return _billDate; }
            set { Set(ref _billDate, value, true); }
        }

        private bool _downpayment;
        public bool Downpayment
        {
            get { return _downpayment; }
            set { Set(ref _downpayment, value, true); }
        }

        /// <summary>
        /// Amounts are nullable decimals, so a missing amount is null rather than zero; sums need
        /// null handling, since for example 10.00m + null yields null.
        /// </summary>
        private decimal? _premInvAmt;
        public decimal? PremInvAmt
        {
            get { return _premInvAmt; }
            set { Set(ref _premInvAmt, value, true); }
        }

        private decimal? _premAmt;
        public decimal? PremAmt
        {
            get { return _premAmt; }
            set { Set(ref _premAmt, value, true); }
        }

        private decimal? _feeAmt;
        public decimal? FeeAmt
        {
            get { return _feeAmt; }
            set { Set(ref _feeAmt, value, true); }
        }

        private decimal? _taxAmt;
        public decimal? TaxAmt
        {
            get { return _taxAmt; }
            set { Set(ref _taxAmt, value, true); }
        }

        /// <summary>
        /// The Temp amounts are fields separate from PremAmt, FeeAmt and TaxAmt; nothing in this
        /// class copies values between them.
        /// </summary>
        private decimal? _premAmtTemp;
        public decimal? PremAmtTemp
        {
            get { return _premAmtTemp; }
            set { Set(ref _premAmtTemp, value, true); }
        }

        private decimal? _feeAmtTemp;
        public decimal? FeeAmtTemp
        {
            get { return _feeAmtTemp; }
            set { Set(ref _feeAmtTemp, value, true); }
        }

        private decimal? _taxAmtTemp;
        public decimal? TaxAmtTemp
        {
            get { return _taxAmtTemp; }
            set { Set(ref _taxAmtTemp, value, true); }
        }

        /// <summary>
        /// Unlike most lists in these models, this one has no initializer, so it is null until
        /// assigned.
        /// </summary>
        private List<int> _invoiceSequenceNumbers;
        public List<int> InvoiceSequenceNumbers
        {
            get
            {
                return _invoiceSequenceNumbers;
            }
            set
            {
                SetDirty(ref _invoiceSequenceNumbers, value);
            }
        }

        /// <summary>
        /// The field is named _new because new is a C# keyword; the property can still be called
        /// New because identifiers are case-sensitive.
        /// </summary>
        private bool _new;
        public bool New
        {
            get { return _new; }
            set { Set(ref _new, value, true); }
        }

        #endregion Public / Protected Properties
    }
}
