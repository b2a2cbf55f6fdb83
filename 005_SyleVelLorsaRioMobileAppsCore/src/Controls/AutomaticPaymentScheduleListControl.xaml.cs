/*
 * Shows a list of scheduled installments in a MAUI content view through a bindable layout. Binding
 * or setting the collection stores it in the bindable property, and the property's change callback
 * hands the new collection to the layout as its items source.
 */
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

public partial class AutomaticPaymentScheduleListControl : ContentView
{
    public AutomaticPaymentScheduleListControl()
    {
        InitializeComponent();
    }
    /// <summary>
    /// Registered as the property's change callback, so it runs after the new value has been
    /// stored.
    /// </summary>
    private static void ScheduledAutomaticPaymentItemsIsChanging(BindableObject bindable, object oldValue, object newValue)
    {
        // A null or differently typed value becomes null, which clears the layout's items.
        ObservableCollection<ScheduledInstallmentModel>? source = newValue as ObservableCollection<ScheduledInstallmentModel>;
        BindableLayout.SetItemsSource(((AutomaticPaymentScheduleListControl)bindable).AutomaticPaymentScheduleList, source);
    }

    public static readonly BindableProperty ScheduledAutomaticPaymentItemsProperty =
           BindableProperty.Create(
            nameof(ScheduledAutomaticPaymentItems), 
            typeof(ObservableCollection<ScheduledInstallmentModel>), 
            typeof(AutomaticPaymentScheduleListControl),
            null,
            BindingMode.OneWay,
            null,
            ScheduledAutomaticPaymentItemsIsChanging);

    public ObservableCollection<ScheduledInstallmentModel> ScheduledAutomaticPaymentItems
    {
        get => (ObservableCollection<ScheduledInstallmentModel>)GetValue(ScheduledAutomaticPaymentItemsProperty);
        set
        {
            // Assigning the same collection instance again returns early, so no value is set and
            // no change is raised.
            if (Equals(ScheduledAutomaticPaymentItems, value))
                return;

            SetValue(ScheduledAutomaticPaymentItemsProperty, value);
            OnPropertyChanged();
        }
    }
}
