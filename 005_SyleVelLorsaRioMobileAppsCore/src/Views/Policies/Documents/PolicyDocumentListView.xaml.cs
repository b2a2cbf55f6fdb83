/*
 * Page code-behind that builds its XAML controls, then binds them to a view model taken from the
 * app's service container.
 */
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Documents;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using Maui = SyleVel.LorsaRio.Maui;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Documents;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PolicyDocumentListView : BasePage<PolicyDocumentListViewModel>
{
    public PolicyDocumentListView()
    {
        InitializeComponent();
        // GetService returns null when no PolicyDocumentListViewModel is registered, which leaves
        // the page without a binding context.
        BindingContext = Maui.App.Services.GetService<PolicyDocumentListViewModel>();
    }

}
