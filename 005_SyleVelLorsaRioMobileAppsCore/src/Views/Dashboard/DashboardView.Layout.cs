/*
 * Builds the dashboard page in code, binding its controls to view-model properties and commands
 * inside a scroll view.
 */
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Maui.Layouts;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Dashboard;

public partial class DashboardView : BasePage<DashboardViewModel>
{
    /// <summary>
    /// Root and both list sections bind their StateContainer state to PageState; the order of the
    /// root's children sets their on-screen order.
    /// </summary>
    private void InitializeComponent()
    {
        var loadingLabel = new Label();
        loadingLabel.SetBinding(Label.TextProperty, nameof(DashboardViewModel.LoadingText));

        var retryButton = new Button { Text = "Retry" };
        retryButton.SetBinding(Button.CommandProperty, nameof(DashboardViewModel.PageRetryCommand));

        var notificationCountLabel = new Label();
        notificationCountLabel.SetBinding(Label.TextProperty, nameof(DashboardViewModel.NotificationCount));

        var titleLabel = new Label();
        titleLabel.SetBinding(Label.TextProperty, nameof(DashboardViewModel.Title));

        var welcomeLabel = new Label();
        welcomeLabel.SetBinding(Label.TextProperty, nameof(DashboardViewModel.WelcomeMessage));

        var notificationCard = new ContentView();
        notificationCard.SetBinding(BindableObject.BindingContextProperty, nameof(DashboardViewModel.NotificationCard));

        var idCardButton = new Button { Text = "ID Card" };
        idCardButton.SetBinding(Button.CommandProperty, nameof(DashboardViewModel.IDCardCommand));

        var claimsButton = new Button { Text = "Claims" };
        claimsButton.SetBinding(Button.CommandProperty, nameof(DashboardViewModel.ClaimsCommand));

        var roadSideButton = new Button { Text = "Roadside" };
        roadSideButton.SetBinding(Button.CommandProperty, nameof(DashboardViewModel.RoadSideCommand));

        var buttonBox = new HorizontalStackLayout { Children = { idCardButton, claimsButton, roadSideButton } };
        buttonBox.SetBinding(VisualElement.IsVisibleProperty, nameof(DashboardViewModel.ButtonBoxIsVisible));

        var agentSection = new ContentView();
        agentSection.SetBinding(VisualElement.IsVisibleProperty, nameof(DashboardViewModel.AgentChannelVisibility));
        agentSection.SetBinding(BindableObject.BindingContextProperty, nameof(DashboardViewModel.AgentDetails));

        var cancelledLabel = new Label { Text = "Policy cancelled" };
        cancelledLabel.SetBinding(VisualElement.IsVisibleProperty, "Policy.Flags.IsCancelled");

        var policiesList = new CollectionView();
        policiesList.SetBinding(ItemsView.ItemsSourceProperty, nameof(DashboardViewModel.MyPolicies));

        var policiesSection = new VerticalStackLayout { Children = { cancelledLabel, policiesList } };
        policiesSection.SetBinding(StateContainer.CurrentStateProperty, nameof(DashboardViewModel.PageState));

        var installmentsList = new CollectionView();
        installmentsList.SetBinding(ItemsView.ItemsSourceProperty, nameof(DashboardViewModel.ScheduledInstallmentItems));

        var payNowButton = new Button { Text = "Pay Now" };
        payNowButton.SetBinding(Button.CommandProperty, nameof(DashboardViewModel.PayNowCommand));

        var paymentSection = new VerticalStackLayout { Children = { installmentsList, payNowButton } };
        paymentSection.SetBinding(VisualElement.IsVisibleProperty, nameof(DashboardViewModel.IsPaymentScheduleAvailable));
        paymentSection.SetBinding(StateContainer.CurrentStateProperty, nameof(DashboardViewModel.PageState));

        var speakWithAgentLabel = new Label();
        speakWithAgentLabel.SetBinding(Label.TextProperty, "AppSettings.SpeakWithAgentText");

        var callButton = new Button();
        callButton.SetBinding(Button.TextProperty, "AppSettings.CustomerServicePhone");
        callButton.SetBinding(Button.CommandProperty, nameof(DashboardViewModel.CallCommand));

        var root = new VerticalStackLayout
        {
            Children =
            {
                loadingLabel,
                retryButton,
                notificationCountLabel,
                titleLabel,
                welcomeLabel,
                notificationCard,
                buttonBox,
                agentSection,
                policiesSection,
                paymentSection,
                speakWithAgentLabel,
                callButton
            }
        };
        root.SetBinding(StateContainer.CurrentStateProperty, nameof(DashboardViewModel.PageState));

        Content = new ScrollView { Content = root };
    }
}
