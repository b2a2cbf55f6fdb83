/*
 * A MAUI content view that lists scheduled installments in a bindable stack layout, showing only
 * the first six with a label to expand or collapse. When ScheduledInstallmentItems changes, its
 * callback stores the full list in ScheduledInstallmentOriginalItems and binds either the first
 * six or the whole list. The tap handler then switches between the two using that stored list.
 * IsInsidePopup's callback sets a static flag that the items callback reads once and then clears,
 * so on iOS that value must be set before the items.
 */
using CommunityToolkit.Maui.Core.Extensions;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls
{
	public partial class RecentScheduleListViewControl : ContentView
	{
		#region Field and Propert Declarations
		const string SeeAll = "See All";
		const string Collapse = "Collapse";
		/// <summary>
		/// True while the full list is shown; only the tap handler changes it, always together with
		/// the label text.
		/// </summary>
		bool m_SeeAll = false;

		public static readonly BindableProperty ScheduledInstallmentItemsProperty = BindableProperty.Create(
			nameof(ScheduledInstallmentItems),
			typeof(List<ScheduledInstallmentModel>),
			typeof(RecentScheduleListViewControl),
			null,
			BindingMode.TwoWay,
			propertyChanged: ScheduledInstallmentItemsIsChanging);
		public List<ScheduledInstallmentModel> ScheduledInstallmentItems
		{
			get { return (List<ScheduledInstallmentModel>)GetValue(ScheduledInstallmentItemsProperty); }
			set
			{
				// List equality here is by reference, so a new list with the same contents is
				// still applied.
				if (Equals(ScheduledInstallmentItems, value))
				{
					return;
				}
				SetValue(ScheduledInstallmentItemsProperty, value);
				OnPropertyChanged(nameof(ScheduledInstallmentItems));
			}
		}
		static void ScheduledInstallmentItemsIsChanging(BindableObject bindable, object oldValue, object newValue)
		{
			var newPaymentHistoryTransactionModels = newValue as List<ScheduledInstallmentModel>;
			var ReacentPaymentListViewControl = (RecentScheduleListViewControl)bindable;

			// For example, 10 items on Android bind 6 and show the label, while 6 items or fewer
			// hide it. If the label already reads Collapse, the whole new list stays bound.
			if (!(DeviceInfo.Platform == DevicePlatform.iOS && _isInsidePopup) && newPaymentHistoryTransactionModels is not null && newPaymentHistoryTransactionModels.Count > 6)
			{
				ReacentPaymentListViewControl.ScheduledInstallmentOriginalItems = newPaymentHistoryTransactionModels;
				if (ReacentPaymentListViewControl.labelSeeAll.Text.Equals(SeeAll))
				{
					newPaymentHistoryTransactionModels = newPaymentHistoryTransactionModels.Take(6).ToList();
					ReacentPaymentListViewControl.labelSeeAll.IsVisible = true;
				}
			}
			else
			{
				ReacentPaymentListViewControl.labelSeeAll.IsVisible = false;
			}
			// The flag is cleared after every items change, so a popup setting counts for one
			// assignment only.
			_isInsidePopup = false;
			BindableLayout.SetItemsSource(ReacentPaymentListViewControl.RecentScheduleListViewStackLayout, newPaymentHistoryTransactionModels);

		}
		/// <summary>
		/// BindableProperty for IsInsidePopup.
		/// Boolean to help identify if data is displayed inside popup to alter display
		/// </summary>
		public static readonly BindableProperty IsInsidePopupProperty = BindableProperty.Create(
		nameof(IsInsidePopup),
		typeof(bool),
		typeof(RecentScheduleListViewControl),
		null,
		BindingMode.TwoWay,
		propertyChanged: IsInsidePopupIsChanging);

		/// <summary>
		/// Static, so every instance of this control shares it.
		/// </summary>
		private static bool _isInsidePopup = false;

		private static void IsInsidePopupIsChanging(BindableObject bindable, object oldValue, object newValue)
		{
			_isInsidePopup = (bool)newValue;
		}
		/// <summary>
		/// BindableProperty for IsInsidePopup.
		/// Boolean to help identify if data is displayed inside popup to alter display
		/// </summary>
		public bool IsInsidePopup
		{
			get { return (bool)GetValue(IsInsidePopupProperty); }
		}

		List<ScheduledInstallmentModel> _scheduledInstallmentOriginalItems;
		public List<ScheduledInstallmentModel> ScheduledInstallmentOriginalItems
		{
			get { return _scheduledInstallmentOriginalItems; }
			set
			{
				if (Equals(_scheduledInstallmentOriginalItems, value))
				{
					return;
				}
				_scheduledInstallmentOriginalItems = value;
				OnPropertyChanged(nameof(ScheduledInstallmentOriginalItems));
			}
		}
		#endregion

		public RecentScheduleListViewControl()
		{
			InitializeComponent();
			_isInsidePopup = false;
			labelSeeAll.Text = SeeAll;
		}

		void TapGestureRecognizer_Tapped(object sender, EventArgs e)
		{
			if (!m_SeeAll)
			{
				m_SeeAll = true;
				labelSeeAll.Text = Collapse;
				BindableLayout.SetItemsSource(RecentScheduleListViewStackLayout, ScheduledInstallmentOriginalItems);
			}
			else
			{
				m_SeeAll = false;
				labelSeeAll.Text = SeeAll;
				// The first six are rebuilt from the stored full list, not from the list currently
				// bound.
				var newScheduledInstallmentModels = ScheduledInstallmentOriginalItems.Take(6).ToList();
				BindableLayout.SetItemsSource(RecentScheduleListViewStackLayout, newScheduledInstallmentModels);
			}
		}
	}
}
