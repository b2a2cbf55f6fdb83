/*
 * Sets up the policy details page with a new view model and, while the page is active, passes the
 * view model's navigation command to the pull-to-refresh control.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PolicyDetailsView : BasePage<PolicyDetailsViewModel>
{
    public PolicyDetailsView()
    {
        InitializeComponent();

        this.BindingContext = new PolicyDetailsViewModel();

        this.WhenActivated((CompositeDisposable d) =>
        {
            this.WhenAnyValue(view => view.ViewModel.NavigateToPolicyDetailsCommand)
                .Where(command => command is not null)
                .Subscribe(command => this.pullToRefreshPolicyList.Command = command);
        });
    }
}
