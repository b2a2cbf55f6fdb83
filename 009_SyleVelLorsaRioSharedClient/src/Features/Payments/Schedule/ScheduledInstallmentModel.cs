/*
 * Holds one row of a payment schedule as a bindable object built from the API's ScheduledInfo
 * entity. FromBusinessEntity copies the description, the down-payment flag and both dates straight
 * across, and turns each missing amount into 0. The schedule view model then filters these rows by
 * down-payment flag, invoice amount, invoice date and fee amount.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Models;
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule
{
    public class ScheduledInstallmentModel : BindableObject, IFromBusinessEntity<ScheduledInfo, ScheduledInstallmentModel>
    {
        private string _description;

        private bool _isDownPayment;

        private DateTime _billDate;

        private DateTime _invoiceDate;

        private decimal _invoiceAmount;

        private decimal _premiumAmount;

        private decimal _feeAmount;

        private decimal _taxAmount;

        /// <summary>
        /// Each setter hands the value to the base SetProperty with its property name as a literal
        /// string, so renaming a property means changing that string too.
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                SetProperty(ref _description, value, "Description");
            }
        }

        public bool IsDownPayment
        {
            get
            {
                return _isDownPayment;
            }
            set
            {
                SetProperty(ref _isDownPayment, value, "IsDownPayment");
            }
        }

        public DateTime BillDate
        {
            get
            {
                return _billDate;
            }
            set
            {
                SetProperty(ref _billDate, value, "BillDate");
            }
        }

        /// <summary>
        /// Filled from the entity's PremInvDate; the view model compares it with DateTime.Today to
        /// hide rows that do not lie in the future.
        /// </summary>
        public DateTime InvoiceDate
        {
            get
            {
                return _invoiceDate;
            }
            set
            {
                SetProperty(ref _invoiceDate, value, "InvoiceDate");
            }
        }

        /// <summary>
        /// A 0 here means either a zero invoice or a missing PremInvAmt; the view model drops both
        /// unless credits are shown.
        /// </summary>
        public decimal InvoiceAmount
        {
            get
            {
                return _invoiceAmount;
            }
            set
            {
                SetProperty(ref _invoiceAmount, value, "InvoiceAmount");
            }
        }

        public decimal PremiumAmount
        {
            get
            {
                return _premiumAmount;
            }
            set
            {
                SetProperty(ref _premiumAmount, value, "PremiumAmount");
            }
        }

        /// <summary>
        /// When this equals InvoiceAmount, the view model treats the row as fee only and hides it
        /// unless fees are shown.
        /// </summary>
        public decimal FeeAmount
        {
            get
            {
                return _feeAmount;
            }
            set
            {
                SetProperty(ref _feeAmount, value, "FeeAmount");
            }
        }

        public decimal TaxAmount
        {
            get
            {
                return _taxAmount;
            }
            set
            {
                SetProperty(ref _taxAmount, value, "TaxAmount");
            }
        }

        /// <summary>
        /// Nullable amounts go through GetValueOrDefault, so a null PremAmt, FeeAmt, TaxAmt or
        /// PremInvAmt becomes 0 rather than throwing; the entity itself must not be null.
        /// </summary>
        public static ScheduledInstallmentModel FromBusinessEntity(ScheduledInfo entity)
        {
            return new ScheduledInstallmentModel
            {
                Description = entity.PremInvDesc,
                IsDownPayment = entity.Downpayment,
                BillDate = entity.BillDate,
                InvoiceDate = entity.PremInvDate,
                InvoiceAmount = entity.PremInvAmt.GetValueOrDefault(),
                PremiumAmount = entity.PremAmt.GetValueOrDefault(),
                FeeAmount = entity.FeeAmt.GetValueOrDefault(),
                TaxAmount = entity.TaxAmt.GetValueOrDefault()
            };
        }
    }
}
