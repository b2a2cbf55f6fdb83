/*
 * Builds the coverage page's layout in code: a header bound to view-model properties above a
 * scroll view of coverages, drivers (shown while HasDrivers is true) and a disclaimer, registering
 * named elements in the page's name scope.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Layouts;
using SyleVel.LorsaRio.MobileApps.Core.Converters;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;
using System.Diagnostics.CodeAnalysis;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages
{
    public partial class OtherCoveragesView : BasePage<OtherCoveragesViewModel>
    {
        private OtherCoveragesView PolicyCoveragePage;
        private ScrollView myscrollView;
        private VerticalStackLayout ParentStackLayout;

        /// <summary>
        /// These attributes let callers treat all three fields as assigned once this method
        /// returns.
        /// </summary>
        [MemberNotNull(nameof(PolicyCoveragePage))]
        [MemberNotNull(nameof(myscrollView))]
        [MemberNotNull(nameof(ParentStackLayout))]
        private void InitializeComponent()
        {
            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("PolicyCoveragePage", this);
            if (StyleId is null)
                StyleId = "PolicyCoveragePage";
            PolicyCoveragePage = this;

            Resources = new ResourceDictionary
            {
                { "PolicyCovegareValueTextConverter", new PolicyCoverageValueTextConverter() }
            };
            AutomationId = "PolicyCoveragePage";

            var rootGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                }
            };
            rootGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "DefaultBackgroundColor3");

            var header = new GenericHeaderView();
            header.SetBinding(GenericHeaderView.BadgeCountProperty, "NotificationCount");
            header.SetBinding(GenericHeaderView.CommandProperty, "OpenNotificationsViewCommand");
            Grid.SetRow(header, 0);
            header.SetBinding(GenericHeaderView.HeaderTitleProperty, "Title");
            header.SetBinding(GenericHeaderView.MyGridRowHeightProperty, "DefaultHeaderHeight");
            header.SetBinding(GenericHeaderView.ShowBackButtonProperty, "IsBackButtonVisible");
            header.SetValue(GenericHeaderView.ShowBadgeProperty, true);
            header.SetValue(GenericHeaderView.UseGenericHeaderProperty, false);
            rootGrid.Children.Add(header);

            var flexLayout = new FlexLayout
            {
                AlignContent = FlexAlignContent.End,
                AlignItems = FlexAlignItems.End,
                Wrap = FlexWrap.Wrap
            };
            Grid.SetRow(flexLayout, 1);

            myscrollView = new ScrollView();
            nameScope.RegisterName("myscrollView", myscrollView);
            if (myscrollView.StyleId is null)
                myscrollView.StyleId = "myscrollView";
            FlexLayout.SetGrow(myscrollView, 1f);

            var contentGrid = new Grid
            {
                Padding = new Thickness(20.0),
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                RowSpacing = 15.0
            };

            var titleLabel = new Label();
            titleLabel.SetDynamicResource(VisualElement.StyleProperty, "SectionHeaderStyle1");
            titleLabel.SetBinding(Label.TextProperty, "PageTitle");
            contentGrid.Children.Add(titleLabel);

            ParentStackLayout = new VerticalStackLayout();
            nameScope.RegisterName("ParentStackLayout", ParentStackLayout);
            if (ParentStackLayout.StyleId is null)
                ParentStackLayout.StyleId = "ParentStackLayout";
            ParentStackLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Coverages");
            Grid.SetRow(ParentStackLayout, 1);
            ParentStackLayout.Spacing = 0.0;
            BindableLayout.SetItemTemplate(ParentStackLayout, CreateCoverageItemTemplate());
            contentGrid.Children.Add(ParentStackLayout);

            var driversLabel = new Label();
            Grid.SetRow(driversLabel, 2);
            driversLabel.SetBinding(VisualElement.IsVisibleProperty, "HasDrivers");
            driversLabel.SetDynamicResource(VisualElement.StyleProperty, "SectionHeaderStyle1");
            driversLabel.Text = "Drivers";
            driversLabel.VerticalOptions = LayoutOptions.StartAndExpand;
            contentGrid.Children.Add(driversLabel);

            var driversLayout = new StackLayout();
            driversLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Drivers");
            Grid.SetRow(driversLayout, 3);
            driversLayout.SetBinding(VisualElement.IsVisibleProperty, "HasDrivers");
            driversLayout.Orientation = StackOrientation.Vertical;
            driversLayout.Spacing = 0.0;
            driversLayout.VerticalOptions = LayoutOptions.StartAndExpand;
            BindableLayout.SetItemTemplate(driversLayout, new DataTemplate(new DriverLicenseTemplate().LoadDataTemplate));
            contentGrid.Children.Add(driversLayout);

            var disclaimer = new CoverageDisclaimerControl();
            Grid.SetRow(disclaimer, 4);
            disclaimer.Margin = new Thickness(0.0, 20.0, 0.0, 10.0);
            contentGrid.Children.Add(disclaimer);

            myscrollView.Content = contentGrid;
            flexLayout.Children.Add(myscrollView);
            rootGrid.Children.Add(flexLayout);
            Content = rootGrid;
        }
    }
}
