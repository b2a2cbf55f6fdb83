/*
 * Form model for the payment-amount step, in which each setter revalidates its own property only
 * when the value actually changes. Type is always required. Amount is tied by its conditional
 * attributes to Type being Other.
 */
using System.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Resources;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply
{
	public class PaymentAmountModel : ValidatableObject
	{
		#region Private Properties

		PaymentAmountType? _type = null;
		decimal _amount = 0;
		decimal _endorsementDownPayment = 0;

		#endregion

		#region Public Properties

		[Required(ErrorMessageResourceType = typeof(Strings), ErrorMessageResourceName = nameof(Strings.Validation_PaymentAmountModel_TypeRequired))]
		public PaymentAmountType? Type
		{
			get => _type;
			set
			{
				if (SetProperty(ref _type, value))
				{
					ValidateProperty(value);
				}
			}
		}

		/// <summary>
		/// When Type is Other, the amount must be present and at least 0.01, so 0 fails. With any
		/// other Type, an amount of 0 passes.
		/// </summary>
		[RequiredIf(nameof(Type), PaymentAmountType.Other, ErrorMessageResourceType = typeof(Strings), ErrorMessageResourceName = nameof(Strings.Validation_PaymentAmountModel_AmountRequired))]
		[RangeIf(nameof(Type), PaymentAmountType.Other, 0.01, double.PositiveInfinity, ErrorMessageResourceType = typeof(Strings), ErrorMessageResourceName = nameof(Strings.Validation_PaymentAmountModel_AmountZero))]
		public decimal Amount
		{
			get => _amount;
			set
			{
				if (SetProperty(ref _amount, value))
				{
					ValidateProperty(value);
				}
			}
		}

		/// <summary>
		/// Carries no validation attributes; SubmitAmountAsync copies it into
		/// PaymentState.EndorsementDownPaymentAmount.
		/// </summary>
		public decimal EndorsementDownPayment
		{
			get => _endorsementDownPayment;
			set
			{
				if (SetProperty(ref _endorsementDownPayment, value))
				{
					ValidateProperty(value);
				}
			}
		}

		#endregion
	}
}
