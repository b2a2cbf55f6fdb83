/*
 * Form model for the reinstatement step. Its PayToReinstate choice decides whether the amount due
 * to reinstate or the outstanding balance is charged.
 */
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Resources;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply
{
	public class ReinstatementAmountModel : ValidatableObject
	{
		#region Private Properties

		bool _noLossAgreement = false;
		bool _payToReinstate = false;

		#endregion

		#region Public Properties

		/// <summary>
		/// Checked against PayToReinstate only when NoLossAgreement itself changes, because the
		/// PayToReinstate setter does not revalidate.
		/// </summary>
		[CompareProperty(nameof(PayToReinstate), ErrorMessageResourceType = typeof(Strings), ErrorMessageResourceName = nameof(Strings.Validation_ReinstatementAmountModel_NoLossAgreementRequired))]
		public bool NoLossAgreement
		{
			get => _noLossAgreement;
			set
			{
				if (SetProperty(ref _noLossAgreement, value))
				{
					ValidateProperty(value);
				}
			}
		}

		/// <summary>
		/// Read by SubmitReinstatementAmountAsync to choose the amount and stored on PaymentState.
		/// </summary>
		public bool PayToReinstate { get => _payToReinstate; set => SetProperty(ref _payToReinstate, value); }

		#endregion
	}
}
