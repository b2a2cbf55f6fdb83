/*
 * Displays a list of policy documents and exposes a command for document taps. A bound collection
 * goes through the PolicyDocumentItems property into its change callback, which hands it to
 * PolicyDocumentListControl as a bindable layout items source, so the layout rebuilds its children
 * when a new collection instance is assigned.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

using System.Collections.ObjectModel;
using System.Windows.Input;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PolicyDocumentListViewControl
{
    /// <summary>
    /// Changes are routed to PolicyDocumentItemsIsChanging; without that callback the collection
    /// would be stored but never shown.
    /// </summary>
    public static readonly BindableProperty PolicyDocumentItemsProperty =
        BindableProperty.Create(nameof(PolicyDocumentItems), typeof(ObservableCollection<PolicyDocumentModel>),
            typeof(PolicyDocumentListViewControl),
            propertyChanged: PolicyDocumentItemsIsChanging);

    public static readonly BindableProperty DocumentClickedCommandProperty =
        BindableProperty.Create(nameof(DocumentClickedCommand), typeof(ICommand), typeof(PolicyDocumentListViewControl));

    public PolicyDocumentListViewControl()
    {
        this.InitializeComponent();
    }

    public ICommand DocumentClickedCommand
    {
        get => (ICommand)this.GetValue(DocumentClickedCommandProperty);

        set
        {
            // Skipping equal values avoids a second SetValue and a redundant PropertyChanged
            // notification.
            if (Equals(this.DocumentClickedCommand, value))
            {
                return;
            }

            this.SetValue(DocumentClickedCommandProperty, value);
            this.OnPropertyChanged();
        }
    }

    private static void PolicyDocumentItemsIsChanging(BindableObject bindable, object oldValue, object newValue)
    {
        // The as cast turns null or any other collection type into null, which is passed on to the
        // layout unchanged.
        var accessoryViewModel = newValue as ObservableCollection<PolicyDocumentModel>;
        BindableLayout.SetItemsSource(((PolicyDocumentListViewControl)bindable).PolicyDocumentListControl, accessoryViewModel);
    }

    public ObservableCollection<PolicyDocumentModel> PolicyDocumentItems
    {
        get => (ObservableCollection<PolicyDocumentModel>)this.GetValue(PolicyDocumentItemsProperty);

        set
        {
            // Equals compares collection instances, so reassigning the same collection does
            // nothing; adds and removes still reach the layout through the collection's own change
            // notifications.
            if (Equals(this.PolicyDocumentItems, value))
            {
                return;
            }

            this.SetValue(PolicyDocumentItemsProperty, value);
            this.OnPropertyChanged();
        }
    }
}
