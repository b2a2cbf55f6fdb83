/*
 * Builds the forgot-password page in code: a header above a framed form bound to the view model,
 * where IsCVPolicy shows business name and zip code fields, otherwise last name and birth date.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.ForgotPassword
{
    public partial class ForgotPasswordView : BasePage<ViewModels.Authentication.ForgotPassword.ForgotPasswordViewModel>
    {
        private ForgotPasswordView ForgotPasswordPage;
        /// <summary>
        /// Assigned in InitializeComponent; the only entry kept in a field.
        /// </summary>
        private JALTARIX_RequiredEntry LastNameEntry;

        public ForgotPasswordView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            var inverseBoolConverter = new InverseBoolConverter();
            var firstValidationErrorConverter = new FirstValidationErrorConverter();

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("ForgotPasswordPage", this);
            if (StyleId == null)
            {
                StyleId = "ForgotPasswordPage";
            }
            ForgotPasswordPage = this;

            Resources = new ResourceDictionary
            {
                { "InverseBoolConverter", inverseBoolConverter },
                { "FirstValidationErrorConverter", firstValidationErrorConverter }
            };
            AutomationId = "ForgotPasswordPage";

            // Header
            var header = new GenericHeaderView();
            Grid.SetRow(header, 0);
            header.SetBinding(GenericHeaderView.HeaderTitleProperty, new Binding("Title"));
            header.SetBinding(GenericHeaderView.ShowBackButtonProperty, new Binding("IsBackButtonVisible"));
            header.SetBinding(GenericHeaderView.UseGenericHeaderProperty, new Binding("UseGenericHeader"));

            // Title section
            var titleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                Text = AppResources.ForgotPasswordTitle,
                VerticalOptions = LayoutOptions.Start
            };
            titleLabel.SetDynamicResource(Label.FontFamilyProperty, "Medium");
            titleLabel.SetDynamicResource(Label.FontSizeProperty, "Font20");
            titleLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGray");

            var verifyDetailsLabel = new Label
            {
                Text = AppResources.VerifyDetailsMessage
            };
            verifyDetailsLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            verifyDetailsLabel.SetDynamicResource(Label.FontSizeProperty, "Font14");
            verifyDetailsLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_LightGray");

            var titleStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 5d
            };
            Grid.SetRow(titleStack, 0);
            titleStack.Children.Add(titleLabel);
            titleStack.Children.Add(verifyDetailsLabel);

            // Policy number section
            var policyNumberLabel = new Label
            {
                Margin = new Thickness(0d, 15d, 0d, 0d),
                Text = AppResources.PolicyNumberEntryFieldHeading,
                VerticalOptions = LayoutOptions.Start
            };
            policyNumberLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            policyNumberLabel.SetDynamicResource(Label.FontSizeProperty, "Font16");
            policyNumberLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue");

            var policyNumberEntry = new JALTARIX_RequiredEntry
            {
                VerticalOptions = LayoutOptions.End
            };
            policyNumberEntry.SetDynamicResource(JALTARIX_RequiredEntry.EntryStyleProperty, "DefaultCustomEntry");
            policyNumberEntry.SetBinding(JALTARIX_RequiredEntry.EntryTextProperty, new Binding("PolicyNumberInput"));
            policyNumberEntry.SetBinding(JALTARIX_RequiredEntry.ErrorProperty, new Binding("PolicyNumber.Item2.IsValid", converter: inverseBoolConverter));
            policyNumberEntry.SetBinding(JALTARIX_RequiredEntry.ErrorsListProperty, new Binding("PolicyNumber.Item2.Errors"));

            var busyIndicator = new ActivityIndicator
            {
                HeightRequest = 20d,
                VerticalOptions = LayoutOptions.Center
            };
            busyIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsBusy"));
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsBusy"));
            busyIndicator.SetDynamicResource(ActivityIndicator.ColorProperty, "LoadingActivityIndicatorDefaultColor");

            var policyNumberStack = new StackLayout();
            Grid.SetRow(policyNumberStack, 1);
            policyNumberStack.Children.Add(policyNumberLabel);
            policyNumberStack.Children.Add(policyNumberEntry);
            policyNumberStack.Children.Add(busyIndicator);

            // Commercial policy section
            var commercialMessagesLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start
            };
            commercialMessagesLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            commercialMessagesLabel.SetDynamicResource(Label.FontSizeProperty, "Font16");
            commercialMessagesLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasMessages"));
            commercialMessagesLabel.SetBinding(Label.TextProperty, new Binding("Messages", converter: firstValidationErrorConverter));
            commercialMessagesLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_Red");

            var businessNameSpan = new Span { Text = "Business Name " };
            businessNameSpan.SetDynamicResource(Span.TextColorProperty, "JALTARIX_DarkGrayishBlue");
            var businessNameRequiredSpan = new Span { Text = "*" };
            businessNameRequiredSpan.SetDynamicResource(Span.TextColorProperty, "JALTARIX_Red");
            var businessNameFormatted = new FormattedString();
            businessNameFormatted.Spans.Add(businessNameSpan);
            businessNameFormatted.Spans.Add(businessNameRequiredSpan);

            var businessNameLabel = new Label
            {
                Margin = new Thickness(0d, 10d, 0d, 0d),
                HorizontalOptions = LayoutOptions.Start,
                FormattedText = businessNameFormatted
            };
            businessNameLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            businessNameLabel.SetDynamicResource(Label.FontSizeProperty, "Font16");

            var businessEntry = new JALTARIX_RequiredEntry
            {
                AutomationId = "BusinessEntry",
                VerticalOptions = LayoutOptions.End
            };
            businessEntry.SetDynamicResource(JALTARIX_RequiredEntry.EntryStyleProperty, "DefaultCustomEntry");
            businessEntry.SetBinding(JALTARIX_RequiredEntry.EntryTextProperty, new Binding("BusinessEntry.Item1.Value"));
            businessEntry.SetBinding(JALTARIX_RequiredEntry.ErrorProperty, new Binding("BusinessEntry.Item1.IsValid", converter: inverseBoolConverter));
            businessEntry.SetBinding(JALTARIX_RequiredEntry.ErrorsListProperty, new Binding("BusinessEntry.Item1.Errors"));

            var businessNameHintLabel = new Label
            {
                Margin = new Thickness(0d, 20d, 0d, 20d),
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "Enter the Business Name exactly as it appears on your policy documents."
            };
            businessNameHintLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            businessNameHintLabel.SetDynamicResource(Label.FontSizeProperty, "Font14");
            businessNameHintLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_LightGray");

            var zipCodeSpan = new Span { Text = "Zip Code " };
            zipCodeSpan.SetDynamicResource(Span.TextColorProperty, "JALTARIX_DarkGrayishBlue");
            var zipCodeRequiredSpan = new Span { Text = "*" };
            zipCodeRequiredSpan.SetDynamicResource(Span.TextColorProperty, "JALTARIX_Red");
            var zipCodeFormatted = new FormattedString();
            zipCodeFormatted.Spans.Add(zipCodeSpan);
            zipCodeFormatted.Spans.Add(zipCodeRequiredSpan);

            var zipCodeLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                FormattedText = zipCodeFormatted
            };
            zipCodeLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            zipCodeLabel.SetDynamicResource(Label.FontSizeProperty, "Font16");

            var zipCodeEntry = new JALTARIX_RequiredEntry
            {
                AutomationId = "ZipCodeTextbox",
                VerticalOptions = LayoutOptions.End
            };
            zipCodeEntry.SetDynamicResource(JALTARIX_RequiredEntry.EntryStyleProperty, "DefaultCustomEntry");
            zipCodeEntry.SetBinding(JALTARIX_RequiredEntry.EntryTextProperty, new Binding("ZipCode.Item1.Value"));
            zipCodeEntry.SetBinding(JALTARIX_RequiredEntry.ErrorProperty, new Binding("ZipCode.Item1.IsValid", converter: inverseBoolConverter));
            zipCodeEntry.SetBinding(JALTARIX_RequiredEntry.ErrorsListProperty, new Binding("ZipCode.Item1.Errors"));
            zipCodeEntry.SetValue(JALTARIX_RequiredEntry.KeyboardTypeProperty, Keyboard.Numeric);
            zipCodeEntry.SetValue(JALTARIX_RequiredEntry.MaxLengthProperty, 20);
            zipCodeEntry.SetValue(JALTARIX_RequiredEntry.PlaceHolderTextProperty, "Mailing Zip Code");
            zipCodeEntry.SetValue(JALTARIX_RequiredEntry.ValidationTypeProperty, ValidationType.ZipCode);

            var commercialStack = new StackLayout();
            Grid.SetRow(commercialStack, 2);
            commercialStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCVPolicy"));
            commercialStack.Children.Add(commercialMessagesLabel);
            commercialStack.Children.Add(businessNameLabel);
            commercialStack.Children.Add(businessEntry);
            commercialStack.Children.Add(businessNameHintLabel);
            commercialStack.Children.Add(zipCodeLabel);
            commercialStack.Children.Add(zipCodeEntry);

            // Last name section
            var messagesLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start
            };
            messagesLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            messagesLabel.SetDynamicResource(Label.FontSizeProperty, "Font16");
            messagesLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasMessages"));
            messagesLabel.SetBinding(Label.TextProperty, new Binding("Messages", converter: firstValidationErrorConverter));
            messagesLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_Red");

            var lastNameLabel = new Label
            {
                Text = AppResources.LastName,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            lastNameLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            lastNameLabel.SetDynamicResource(Label.FontSizeProperty, "Font16");
            lastNameLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue");

            var lastNameEntry = new JALTARIX_RequiredEntry
            {
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            nameScope.RegisterName("LastNameEntry", lastNameEntry);
            if (lastNameEntry.StyleId == null)
            {
                lastNameEntry.StyleId = "LastNameEntry";
            }
            LastNameEntry = lastNameEntry;
            lastNameEntry.SetDynamicResource(JALTARIX_RequiredEntry.EntryStyleProperty, "DefaultCustomEntry");
            lastNameEntry.SetBinding(JALTARIX_RequiredEntry.EntryTextProperty, new Binding("LastName.Item1.Value"));
            lastNameEntry.SetBinding(JALTARIX_RequiredEntry.ErrorProperty, new Binding("LastName.Item1.IsValid", converter: inverseBoolConverter));
            lastNameEntry.SetBinding(JALTARIX_RequiredEntry.ErrorsListProperty, new Binding("LastName.Item1.Errors"));

            var lastNameStack = new StackLayout();
            Grid.SetRow(lastNameStack, 3);
            lastNameStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCVPolicy", converter: inverseBoolConverter));
            lastNameStack.Children.Add(messagesLabel);
            lastNameStack.Children.Add(lastNameLabel);
            lastNameStack.Children.Add(lastNameEntry);

            // Birth date section
            var birthDateLabel = new Label
            {
                Text = AppResources.DateOfBirthEntryFieldHeading,
                VerticalOptions = LayoutOptions.Start
            };
            birthDateLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            birthDateLabel.SetDynamicResource(Label.FontSizeProperty, "Font16");
            birthDateLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue");

            var birthDateEntry = new JALTARIX_RequiredEntry
            {
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            birthDateEntry.SetDynamicResource(JALTARIX_RequiredEntry.EntryStyleProperty, "DefaultCustomEntry");
            birthDateEntry.SetBinding(JALTARIX_RequiredEntry.EntryTextProperty, new Binding("BirthDate.Item1.Value", stringFormat: "{0:MMMM dd, yyyy}"));
            birthDateEntry.SetBinding(JALTARIX_RequiredEntry.ErrorProperty, new Binding("BirthDate.Item1.IsValid", converter: inverseBoolConverter));
            birthDateEntry.SetBinding(JALTARIX_RequiredEntry.ErrorsListProperty, new Binding("BirthDate.Item1.Errors"));
            birthDateEntry.SetValue(JALTARIX_RequiredEntry.KeyboardTypeProperty, Keyboard.Numeric);
            birthDateEntry.SetValue(JALTARIX_RequiredEntry.MaskProperty, "XX/XX/XXXX");
            birthDateEntry.SetValue(JALTARIX_RequiredEntry.MaxLengthProperty, 10);
            birthDateEntry.SetValue(JALTARIX_RequiredEntry.PlaceHolderTextProperty, "MM/DD/YYYY");
            birthDateEntry.SetValue(JALTARIX_RequiredEntry.ValidationTypeProperty, ValidationType.BirthDate);

            var birthDateStack = new StackLayout();
            Grid.SetRow(birthDateStack, 4);
            birthDateStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCVPolicy", converter: inverseBoolConverter));
            birthDateStack.Children.Add(birthDateLabel);
            birthDateStack.Children.Add(birthDateEntry);

            // Reset password button
            var resetPasswordButton = new Button
            {
                Margin = new Thickness(0d, 26d, 0d, 0d),
                FontAttributes = FontAttributes.Bold,
                Text = AppResources.ResetPasswordButtonText
            };
            Grid.SetRow(resetPasswordButton, 5);
            resetPasswordButton.SetBinding(Button.CommandProperty, new Binding("ResetPasswordCommand"));
            resetPasswordButton.SetDynamicResource(Button.CornerRadiusProperty, "CornerRadiusVariant2");
            resetPasswordButton.SetDynamicResource(Button.FontFamilyProperty, "Bold");
            resetPasswordButton.SetDynamicResource(Button.FontSizeProperty, "Font14");
            resetPasswordButton.SetDynamicResource(VisualElement.StyleProperty, "RedButtonStyle");
            resetPasswordButton.SetDynamicResource(Button.TextColorProperty, "White");

            var formGrid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)),
                RowSpacing = 5d
            };
            formGrid.Children.Add(titleStack);
            formGrid.Children.Add(policyNumberStack);
            formGrid.Children.Add(commercialStack);
            formGrid.Children.Add(lastNameStack);
            formGrid.Children.Add(birthDateStack);
            formGrid.Children.Add(resetPasswordButton);

            var formFrame = new Frame
            {
                IsClippedToBounds = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = formGrid
            };
            Grid.SetRow(formFrame, 0);
            formFrame.SetDynamicResource(VisualElement.StyleProperty, "SectionframeUnspecifiedCornerRadius");

            // Terms and conditions
            var termsStartLabel = new Label
            {
                Text = AppResources.TermsAndConditionsStart
            };
            termsStartLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            termsStartLabel.SetDynamicResource(Label.FontSizeProperty, "Font14");
            termsStartLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue_Custom");

            var brandNameLabel = new Label
            {
                FontAttributes = FontAttributes.Bold
            };
            brandNameLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            brandNameLabel.SetDynamicResource(Label.FontSizeProperty, "Font14");
            brandNameLabel.SetBinding(Label.TextProperty, new Binding("AppSettings.BrandName"));
            brandNameLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue_Custom");

            var termsTapGesture = new TapGestureRecognizer();
            termsTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("TermsAndConditionsCommand"));

            var termsEndLabel = new Label
            {
                Text = AppResources.TermsAndConditionsEnd
            };
            termsEndLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            termsEndLabel.SetDynamicResource(Label.FontSizeProperty, "Font14");
            termsEndLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_Red");
            termsEndLabel.GestureRecognizers.Add(termsTapGesture);

            var termsLinkStack = new HorizontalStackLayout
            {
                Margin = new Thickness(25d, 0d, 10d, 0d),
                Spacing = 1d
            };
            termsLinkStack.Children.Add(brandNameLabel);
            termsLinkStack.Children.Add(termsEndLabel);

            var termsStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(termsStack, 1);
            termsStack.Children.Add(termsStartLabel);
            termsStack.Children.Add(termsLinkStack);

            var contentGrid = new Grid
            {
                Margin = new Thickness(16d, -45d, 16d, 0d),
                RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Star)),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(contentGrid, 1);
            contentGrid.Children.Add(formFrame);
            contentGrid.Children.Add(termsStack);

            var rootGrid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Star))
            };
            rootGrid.Children.Add(header);
            rootGrid.Children.Add(contentGrid);

            var scrollView = new ScrollView
            {
                Content = rootGrid
            };
            scrollView.SetDynamicResource(VisualElement.BackgroundColorProperty, "DefaultBackgroundColor");

            Content = scrollView;
        }
    }
}
