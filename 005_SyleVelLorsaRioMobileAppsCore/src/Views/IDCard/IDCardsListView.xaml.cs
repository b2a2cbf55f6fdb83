/*
 * Page that builds its XAML layout, then binds it to the view model passed to its constructor.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.IDCard;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.IDCard;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class IDCardsListView : BasePage<IDCardsListViewModel>
{
    public IDCardsListView(IDCardsListViewModel vm)
    {
        InitializeComponent();
        // Set after InitializeComponent, so the controls built from the XAML inherit this view
        // model for their bindings.
        BindingContext = vm;
    }
}
