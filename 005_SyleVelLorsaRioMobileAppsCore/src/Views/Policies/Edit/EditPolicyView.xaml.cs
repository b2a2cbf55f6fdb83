/*
 * Sets up the policy editing page from its markup and binds it to a view model taken from the
 * app's service container.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Edit;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Edit;

public partial class EditPolicyView : BasePage<EditPolicyViewModel>
{
    public EditPolicyView()
    {
        InitializeComponent();
        // GetService returns null when no registration exists, in which case the page gets no
        // binding context.
        var viewModel = App.Services.GetService<EditPolicyViewModel>();
        BindingContext = viewModel;
    }
}
