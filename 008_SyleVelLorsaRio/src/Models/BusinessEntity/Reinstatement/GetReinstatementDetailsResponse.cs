/*
 * Reports whether a cancelled policy can be reinstated and on what terms. It carries eligibility,
 * the cancellation and reinstatement effective dates, the outstanding balance and the amount due,
 * a notification text and a count of eligibility days, alongside the usual success flag and
 * messages. Every scalar property is stored through Set, and only Messages goes through SetDirty.
 * Neither constructor sets a field, so a new instance has null dates and balance, false flags and
 * a day count of zero.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Reinstatement
{
	public class GetReinstatementDetailsResponse : ChangeTrackingRoot, IBaseResponse
	{
		#region Variables

			private bool _successful;
			private bool _isEligible;
			private DateTime? _cancelledDate;
			private DateTime? _reinstatementEffectiveDate;
			/// <summary>
			/// Nullable, so a balance that was never supplied stays distinct from a zero balance;
			/// AmountDueToReinstate, by contrast, is kept as a string.
			/// </summary>
			private decimal? _outStandingBalance;
			private string _amountDueToReinstate;
			private string _notificationMessage;
			private int _reinstatementEligibilityDays;
			private List<string> _messages = new List<string>();

		#endregion Variables

		#region Constructors

			public GetReinstatementDetailsResponse() : base() { }

			public GetReinstatementDetailsResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

		#endregion Constructors

		#region Properties

			public bool Successful { get => _successful; set => Set(ref _successful, value); }
			public List<string> Messages { get => _messages; set => SetDirty(ref _messages, value); }
			public DateTime? CancelledDate { get => _cancelledDate; set => Set(ref _cancelledDate, value); }
			public DateTime? ReinstatementEffectiveDate { get => _reinstatementEffectiveDate; set => Set(ref _reinstatementEffectiveDate, value); }
			public decimal? OutStandingBalance { get => _outStandingBalance; set => Set(ref _outStandingBalance, value); }
			public string AmountDueToReinstate { get => _amountDueToReinstate; set => Set(ref _amountDueToReinstate, value); }
			public string NotificationMessage { get => _notificationMessage; set => Set(ref _notificationMessage, value); }
			public bool IsEligible { get => _isEligible; set => Set(ref _isEligible, value); }
			public int ReinstatementEligibilityDays { get => _reinstatementEligibilityDays; set => Set(ref _reinstatementEligibilityDays, value); }


		#endregion Properties
	}
}
