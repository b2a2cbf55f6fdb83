/*
 * Builds the page's XAML-defined UI and binds it to the view model that the constructor receives.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.AdditionalProducts;
using Microsoft.Maui.Controls;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.AdditionalProducts;

public partial class AdditionalProductsDetailView : BasePage<AdditionalProductsDetailViewModel>
{    
    public AdditionalProductsDetailView(AdditionalProductsDetailViewModel vm)
    {
        InitializeComponent();
        // Bindings declared in the XAML resolve against this view model once it becomes the
        // binding context.
        BindingContext = vm;
    }
}
