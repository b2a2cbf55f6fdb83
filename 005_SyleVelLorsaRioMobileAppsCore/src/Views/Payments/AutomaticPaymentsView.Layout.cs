/*
 * Builds the automatic payments page in code: a grid shows a loading, error or content view chosen
 * by the bound PageState, and the content view scrolls through term, schedule, amount-due and
 * recent-payment sections bound to view model properties.
 */
using CommunityToolkit.Maui.Layouts;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Microsoft.Maui.Controls.Xaml;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AutomaticPaymentsView : BasePage<AutomaticPaymentsViewModel>, IViewFor<AutomaticPaymentsViewModel>
    {
        private AutomaticPaymentsView PaymentsPage;
        private ScrollView scrollView;
        /// <summary>
        /// All three action buttons start hidden, and nothing here binds their visibility.
        /// </summary>
        private Button PayNowButton;
        private Button EnrollAutomaticButton;
        private Button ManageEnrollAutomaticButton;

        private void InitializeComponent()
        {
            PaymentsPage = this;

            var stateGrid = new Grid
            {
                RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) },
                RowSpacing = 0
            };
            stateGrid.SetBinding(StateContainer.CurrentStateProperty, new Binding("PageState"));
            stateGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "DefaultBackgroundColor2");

            var loadingView = new JALTARIX_PageLoader();
            StateView.SetStateKey(loadingView, "Loading");
            loadingView.SetBinding(JALTARIX_PageLoader.StateFlagProperty, new Binding("PageState"));
            loadingView.SetBinding(JALTARIX_PageLoader.TitleLoadingProperty, new Binding("LoadingText"));
            StateContainer.GetStateViews(stateGrid).Add(loadingView);

            var errorView = new JALTARIX_PageLoader();
            StateView.SetStateKey(errorView, "Error");
            errorView.SetBinding(JALTARIX_PageLoader.ErrorButtonCommandProperty, new Binding("PageRetryCommand"));
            errorView.SetValue(JALTARIX_PageLoader.ErrorButtonTextProperty, "OK");
            errorView.SetBinding(JALTARIX_PageLoader.StateFlagProperty, new Binding("PageState"));
            StateContainer.GetStateViews(stateGrid).Add(errorView);

            var contentGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Star)
                },
                RowSpacing = 0
            };
            StateView.SetStateKey(contentGrid, "None");

            var header = new GenericHeaderView();
            Grid.SetRow(header, 0);
            header.SetBinding(GenericHeaderView.BadgeCountProperty, new Binding("NotificationCount"));
            header.SetValue(GenericHeaderView.HeaderTitleProperty, "Billing and Payments");
            header.SetBinding(GenericHeaderView.MyGridRowHeightProperty, new Binding("DefaultHeaderHeight"));
            header.SetBinding(GenericHeaderView.ShowBackButtonProperty, new Binding("IsBackButtonVisible"));
            header.SetBinding(GenericHeaderView.ShowBadgeProperty, new Binding("ShowNotificationsBell"));
            header.SetValue(GenericHeaderView.UseGenericHeaderProperty, false);
            contentGrid.Children.Add(header);

            scrollView = new ScrollView { Margin = new Thickness(0, 0, 0, 20) };
            Grid.SetRow(scrollView, 1);

            var mainStack = new VerticalStackLayout
            {
                Margin = new Thickness(0, 0, 0, 20),
                Spacing = 0,
                VerticalOptions = LayoutOptions.Fill
            };

            // Confirmation shown after automatic payment was removed
            var removedFrame = new Frame { Margin = new Thickness(15, 30, 15, 0), HasShadow = false };
            removedFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRemoveAutoPayCompleted"));
            removedFrame.SetDynamicResource(VisualElement.StyleProperty, "BasicFrame");
            var removedStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 5,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            var removedLabel = new Label
            {
                FontSize = 16,
                HorizontalTextAlignment = TextAlignment.Start,
                Text = "Automatic Payment method has been successfully removed."
            };
            removedLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            removedLabel.SetDynamicResource(VisualElement.StyleProperty, "H4Label");
            removedLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue");
            removedStack.Children.Add(removedLabel);
            removedFrame.Content = removedStack;
            mainStack.Children.Add(removedFrame);

            // Current term summary
            var termFrame = new Frame { Margin = new Thickness(15, 30, 15, 0), HasShadow = false };
            termFrame.SetDynamicResource(VisualElement.StyleProperty, "BasicFrame");
            var termStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 5,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var currentTermLabel = new Label
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "Current Term"
            };
            currentTermLabel.SetDynamicResource(Label.FontFamilyProperty, "Medium");
            currentTermLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_Red");
            termStack.Children.Add(currentTermLabel);

            var totalPremiumLabel = new Label { HorizontalTextAlignment = TextAlignment.Center };
            totalPremiumLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            totalPremiumLabel.SetDynamicResource(VisualElement.StyleProperty, "H4Label");
            totalPremiumLabel.SetBinding(Label.TextProperty, new Binding("AutoPayBillingDetails.TotalPremiumAmount", stringFormat: "Total Premium: {0:C}"));
            totalPremiumLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue");
            termStack.Children.Add(totalPremiumLabel);

            var remainingBalanceLabel = new Label { HorizontalTextAlignment = TextAlignment.Center };
            remainingBalanceLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            remainingBalanceLabel.SetDynamicResource(VisualElement.StyleProperty, "H4Label");
            remainingBalanceLabel.SetBinding(Label.TextProperty, new Binding("AutoPayBillingDetails.RemainingBalance", stringFormat: "Remaining Balance: {0:C}"));
            remainingBalanceLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue");
            termStack.Children.Add(remainingBalanceLabel);

            var effectiveDateLabel = new Label { HorizontalTextAlignment = TextAlignment.Center };
            effectiveDateLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            effectiveDateLabel.SetDynamicResource(VisualElement.StyleProperty, "H4Label");
            effectiveDateLabel.SetBinding(Label.TextProperty, new Binding("EfectiveDate"));
            effectiveDateLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue");
            termStack.Children.Add(effectiveDateLabel);

            var amountDueLabel = new Label
            {
                Margin = new Thickness(0, 20, 0, 0),
                HorizontalTextAlignment = TextAlignment.Center
            };
            amountDueLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            amountDueLabel.SetDynamicResource(VisualElement.StyleProperty, "H4Label");
            amountDueLabel.SetBinding(Label.TextProperty, new Binding("AutoPayBillingDetails.AmountDue", stringFormat: "Amount Due: {0:C}"));
            amountDueLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue");
            termStack.Children.Add(amountDueLabel);

            var dueDateLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            dueDateLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            dueDateLabel.SetDynamicResource(VisualElement.StyleProperty, "H4Label");
            dueDateLabel.SetBinding(Label.TextProperty, new Binding("AutoPayBillingDetails.AmountDueDate", stringFormat: "Due Date: {0:MMM dd, yyyy}"));
            dueDateLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue");
            termStack.Children.Add(dueDateLabel);

            PayNowButton = new Button
            {
                Margin = new Thickness(10, 20, 10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                IsVisible = false,
                Text = AppResources.PayNowButtonText,
                VerticalOptions = LayoutOptions.Center
            };
            PayNowButton.SetBinding(Button.CommandProperty, new Binding("PayNowCommand"));
            PayNowButton.SetDynamicResource(VisualElement.StyleProperty, "RedButtonStyle");
            termStack.Children.Add(PayNowButton);

            EnrollAutomaticButton = new Button
            {
                Margin = new Thickness(10, 10, 10, 20),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                IsVisible = false,
                Text = "Enroll in Automatic Payments",
                VerticalOptions = LayoutOptions.Center
            };
            EnrollAutomaticButton.SetBinding(Button.CommandProperty, new Binding("EnrollNowCommand"));
            EnrollAutomaticButton.SetDynamicResource(VisualElement.StyleProperty, "RedButtonStyle");
            termStack.Children.Add(EnrollAutomaticButton);

            ManageEnrollAutomaticButton = new Button
            {
                Margin = new Thickness(10, 10, 10, 20),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                IsVisible = false,
                Text = "Manage Automatic Payments",
                VerticalOptions = LayoutOptions.Center
            };
            ManageEnrollAutomaticButton.SetBinding(Button.CommandProperty, new Binding("ManageEnrollCommand"));
            ManageEnrollAutomaticButton.SetDynamicResource(VisualElement.StyleProperty, "RedButtonStyle");
            termStack.Children.Add(ManageEnrollAutomaticButton);

            termFrame.Content = termStack;
            mainStack.Children.Add(termFrame);

            // Payment schedule
            var scheduleHeaderLabel = new Label
            {
                Margin = new Thickness(16, 20, 16, 5),
                Text = "Payment Schedule"
            };
            scheduleHeaderLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPaymentScheduleAvailable"));
            scheduleHeaderLabel.SetDynamicResource(VisualElement.StyleProperty, "SectionHeaderStyle1");
            mainStack.Children.Add(scheduleHeaderLabel);

            var scheduleFrame = new Frame { Margin = new Thickness(15, 20, 15, 0), HasShadow = false };
            scheduleFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPaymentScheduleAvailable"));
            scheduleFrame.SetDynamicResource(VisualElement.StyleProperty, "BasicFrame");
            var scheduleStack = new VerticalStackLayout
            {
                Margin = new Thickness(0, 0, 0, 1),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Fill
            };

            var scheduleColumnsStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 10
            };
            var dueDateColumnLabel = new Label
            {
                Margin = new Thickness(0, 0, 5, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = "Due Date"
            };
            dueDateColumnLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            dueDateColumnLabel.SetDynamicResource(Label.FontSizeProperty, "Font14");
            dueDateColumnLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGray");
            scheduleColumnsStack.Children.Add(dueDateColumnLabel);

            var amountColumnLabel = new Label
            {
                Margin = new Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End,
                Text = "Amount"
            };
            amountColumnLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            amountColumnLabel.SetDynamicResource(Label.FontSizeProperty, "Font14");
            amountColumnLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGray");
            scheduleColumnsStack.Children.Add(amountColumnLabel);
            scheduleStack.Children.Add(scheduleColumnsStack);

            var scheduleList = new RecentScheduleListViewControl();
            scheduleList.SetValue(RecentScheduleListViewControl.IsInsidePopupProperty, false);
            scheduleList.SetBinding(RecentScheduleListViewControl.ScheduledInstallmentItemsProperty, new Binding("ScheduledInstallmentItems"));
            scheduleStack.Children.Add(scheduleList);

            scheduleFrame.Content = scheduleStack;
            mainStack.Children.Add(scheduleFrame);

            // Payment due
            var paymentDueFrame = new Frame { Margin = new Thickness(15, 20, 15, 0), HasShadow = false };
            paymentDueFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("AutoPayBillingDetails.HasAmountDue"));
            paymentDueFrame.SetDynamicResource(VisualElement.StyleProperty, "BasicFrame");
            var reinstateTrigger = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("Reinstate"),
                Value = "True",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
            };
            paymentDueFrame.Triggers.Add(reinstateTrigger);

            var paymentDueGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(7, GridUnitType.Star)),
                    new ColumnDefinition(GridLength.Auto)
                },
                MinimumHeightRequest = 60,
                RowDefinitions = { new RowDefinition(GridLength.Auto) }
            };

            var paymentDueStack = new VerticalStackLayout { VerticalOptions = LayoutOptions.Fill };
            Grid.SetRow(paymentDueStack, 0);
            Grid.SetRowSpan(paymentDueStack, 2);

            var paymentDueTitleLabel = new Label
            {
                FontSize = 17,
                HorizontalOptions = LayoutOptions.Start,
                Text = "Payment Due"
            };
            paymentDueTitleLabel.SetDynamicResource(Label.FontFamilyProperty, "Medium");
            paymentDueTitleLabel.SetDynamicResource(VisualElement.StyleProperty, "H4Label");
            paymentDueTitleLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_Red");
            var automaticPaymentTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsAutomaticPayment"),
                Value = "True",
                Setters = { new Setter { Property = Label.TextProperty, Value = AppResources.AutoPaymentDueText } }
            };
            paymentDueTitleLabel.Triggers.Add(automaticPaymentTrigger);
            paymentDueStack.Children.Add(paymentDueTitleLabel);

            var paymentDueDateLabel = new Label
            {
                Margin = new Thickness(0, 6),
                HorizontalOptions = LayoutOptions.Start
            };
            paymentDueDateLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            paymentDueDateLabel.SetBinding(Label.TextProperty, new Binding("AutoPayBillingDetails.AmountDueDate", stringFormat: "{0:MMM dd, yyyy}"));
            paymentDueDateLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue");
            paymentDueStack.Children.Add(paymentDueDateLabel);
            paymentDueGrid.Children.Add(paymentDueStack);

            var paymentDueAmountLabel = new Label
            {
                FontSize = 20,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetRow(paymentDueAmountLabel, 0);
            Grid.SetColumn(paymentDueAmountLabel, 1);
            paymentDueAmountLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            paymentDueAmountLabel.SetDynamicResource(VisualElement.StyleProperty, "H4Label");
            paymentDueAmountLabel.SetBinding(Label.TextProperty, new Binding("AutoPayBillingDetails.AmountDue", stringFormat: "{0:C}"));
            paymentDueAmountLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue");
            paymentDueGrid.Children.Add(paymentDueAmountLabel);

            paymentDueFrame.Content = paymentDueGrid;
            mainStack.Children.Add(paymentDueFrame);

            // Recent payments
            var recentPaymentsGrid = new Grid
            {
                Margin = new Thickness(5, 20, 5, 10),
                RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }
            };
            var recentPaymentsLabel = new Label
            {
                Margin = new Thickness(16, 0, 16, 0),
                Text = "Recent Payments"
            };
            Grid.SetRow(recentPaymentsLabel, 0);
            recentPaymentsLabel.SetDynamicResource(VisualElement.StyleProperty, "SectionHeaderStyle1");
            recentPaymentsGrid.Children.Add(recentPaymentsLabel);

            var recentPaymentsList = new RecentPaymentsListViewControl { Margin = new Thickness(0, 10, 0, 10) };
            Grid.SetRow(recentPaymentsList, 1);
            recentPaymentsList.SetBinding(BindableObject.BindingContextProperty, new Binding("RecentPayments"));
            recentPaymentsGrid.Children.Add(recentPaymentsList);
            mainStack.Children.Add(recentPaymentsGrid);

            scrollView.Content = mainStack;
            contentGrid.Children.Add(scrollView);
            StateContainer.GetStateViews(stateGrid).Add(contentGrid);

            Content = stateGrid;
        }
    }
}
