/*
 * Passes a bindable collection of scheduled installments to the inner
 * AutomaticPaymentScheduleList, which the static callback updates whenever the property changes.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

using System.Collections.ObjectModel;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;

public partial class AutomaticPaymentScheduleControl : ContentView
{
	/// <summary>
	/// Defaults to null with one-way binding; the last argument is the property-changed callback.
	/// </summary>
	public static readonly BindableProperty ScheduledAutomaticPaymentItemsProperty =
		BindableProperty.Create(nameof(ScheduledAutomaticPaymentItems), typeof(ObservableCollection<ScheduledInstallmentModel>),
			typeof(AutomaticPaymentScheduleControl), null, BindingMode.OneWay, null,
			ScheduledAutomaticPaymentItemsIsChanging);

	public AutomaticPaymentScheduleControl()
	{
		this.InitializeComponent();
	}

	private static void ScheduledAutomaticPaymentItemsIsChanging(BindableObject bindable, object oldValue, object newValue)
	{
		// The as-cast turns null or a wrong type into null, which is still forwarded and clears
		// the list.
		var scheduledAutomaticPaymentItems = newValue as ObservableCollection<ScheduledInstallmentModel>;
		((AutomaticPaymentScheduleControl)bindable).AutomaticPaymentScheduleList.ScheduledAutomaticPaymentItems = scheduledAutomaticPaymentItems;
	}

	public ObservableCollection<ScheduledInstallmentModel> ScheduledAutomaticPaymentItems
	{
		get => (ObservableCollection<ScheduledInstallmentModel>)this.GetValue(ScheduledAutomaticPaymentItemsProperty);
		set
		{
			// Assigning the same collection again skips SetValue and the extra notification.
			if (Equals(this.ScheduledAutomaticPaymentItems, value))
			{
				return;
			}
		
			this.SetValue(ScheduledAutomaticPaymentItemsProperty, value);
			this.OnPropertyChanged();
		}
	}
}
