#if WINDOWS
using CommunityToolkit.Maui.Behaviors;
#endif
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Registration
{
    public partial class RegistrationView : BasePage<RegistrationViewModel>
    {
        private RegistrationView RegistrationPage;
        private JALTARIX_RequiredEntry PolicyNumberEntry;
        private StackLayout NPSPolicyStack;
        private JALTARIX_RequiredEntry LastNameEntry;
        private StackLayout CVPolicyStack;
        private JALTARIX_RequiredEntry BirthDateEntry;
        private JALTARIX_RequiredEntry ZipCodeEntry;

        public static bool UseCVorNPSDropdown()
        {
            return DeviceInfo.Platform == DevicePlatform.Android;
        }

        public static bool UseDateInputMask()
        {
            return DeviceInfo.Idiom != DeviceIdiom.Tablet &&
                (DeviceInfo.Platform == DevicePlatform.Android ||
                DeviceInfo.Platform == DevicePlatform.iOS ||
                DeviceInfo.Platform == DevicePlatform.WinUI);
        }

        public static bool UseZipCodeInputMask()
        {
            return DeviceInfo.Platform == DevicePlatform.Android ||
                DeviceInfo.Platform == DevicePlatform.iOS;
        }

        protected override void OnHandlerChanged()
        {
            base.OnHandlerChanged();

            if (CVPolicyStack is null || NPSPolicyStack is null
                || BirthDateEntry is null || ZipCodeEntry is null)
            {
                return;
            }

            if (UseDateInputMask() == false)
            {
#if WINUI
                //Hard coding date control view for WINUI due to blurred corners.
                //Control doesn't allow to get value from Bindings source;
                var binding = BirthDateEntry.Behaviors.FirstOrDefault();
                BirthDateEntry.Behaviors.Remove(binding);
                var birthDateDropDown = new Microsoft.UI.Xaml.Controls.CalendarDatePicker()
                {
                    Date = null,
                    Margin = new Thickness(10, 0, 10, 10),
                    CornerRadius = new Microsoft.UI.Xaml.CornerRadius(5d),
                    BorderBrush = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Black),
                };

                Microsoft.UI.Xaml.Controls.CalendarDatePickerDateChangedEventHandler? eventHandler = null;

                eventHandler = (_, args) =>
                {
                    if (BindingContext is SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration.RegistrationViewModel viewModel)
                    {
                        viewModel.BirthDateInput = args.NewDate.DateTime;
                        birthDateDropDown.CalendarDatePickerDateChanged -= eventHandler;
                    }
                };

                birthDateDropDown.CalendarDatePickerDateChanged += eventHandler;

                var control = BirthDateEntry.Parent as StackLayout;
                control?.Children.Remove(BirthDateEntry);
                control?.Children.Add(birthDateDropDown.ToPlatform());
#else
                BirthDateEntry.Behaviors.Remove(BirthDateEntry.Behaviors.FirstOrDefault());
#endif
            }

            if (UseZipCodeInputMask() == false && ZipCodeEntry.Behaviors.FirstOrDefault() is not null)
            {
                var entryBehavior = ZipCodeEntry.Behaviors.FirstOrDefault();

                ZipCodeEntry.Behaviors.Remove(entryBehavior);
            }


            if (UseCVorNPSDropdown() == false)
            {
                if (CVPolicyStack.Parent is StackLayout controlView)
                {
                    controlView.Children.Remove(CVPolicyStack);
                }

                if (NPSPolicyStack.Parent is StackLayout controlNPS)
                {
                    controlNPS.Children.Remove(NPSPolicyStack);
                }
            }
        }

        protected override bool OnBackButtonPressed()
        {
            if (BindingContext is not RegistrationViewModel)
            {
                return base.OnBackButtonPressed();
            }

            ViewModel.NavigateToLoginCommand.Execute().Subscribe();

            return true;
        }

        [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(RegistrationPage), nameof(PolicyNumberEntry), nameof(NPSPolicyStack),
            nameof(LastNameEntry), nameof(CVPolicyStack), nameof(BirthDateEntry), nameof(ZipCodeEntry))]
        private void InitializeComponent()
        {
            var inverseBoolConverter = new InverseBoolConverter();
            var firstValidationErrorConverter = new FirstValidationErrorConverter();

            Resources = new ResourceDictionary
            {
                { "InverseBoolConverter", inverseBoolConverter },
                { "FirstValidationErrorConverter", firstValidationErrorConverter },
            };

            RegistrationPage = this;
            AutomationId = "RegistrationPage";

            var rootGrid = new Grid
            {
                RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) },
                RowSpacing = 0,
            };
            rootGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "DefaultBackgroundColor");

            var header = new GenericHeaderView();
            Grid.SetRow(header, 0);
            header.SetBinding(GenericHeaderView.HeaderTitleProperty, "Title");
            header.SetBinding(GenericHeaderView.ShowBackButtonProperty, "IsBackButtonVisible");
            header.SetBinding(GenericHeaderView.UseGenericHeaderProperty, "UseGenericHeader");
            rootGrid.Children.Add(header);

            var contentGrid = new Grid
            {
                RowDefinitions = { new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) },
            };
            Grid.SetRow(contentGrid, 1);

            var sectionStack = new StackLayout();

            var alertMessage = new JALTARIX_Alert_Message();
            alertMessage.SetBinding(VisualElement.IsVisibleProperty, "ShowAlertMessage");
            alertMessage.SetBinding(JALTARIX_Alert_Message.MessageProperty, "AlertMessage");
            alertMessage.SetBinding(JALTARIX_Alert_Message.SuccessfulProperty, "IsSuccessAlertMessage");
            sectionStack.Children.Add(alertMessage);

            var sectionFrame = new Frame();
            sectionFrame.SetDynamicResource(VisualElement.StyleProperty, "SectionframeUnspecifiedCornerRadius");

            var formGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                },
            };

            // Title
            var titleStack = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 5 };
            Grid.SetRow(titleStack, 0);

            var titleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                Text = AppResources.RegisterAccountTitle,
                VerticalOptions = LayoutOptions.Start,
            };
            titleLabel.SetDynamicResource(Label.FontFamilyProperty, "Medium");
            titleLabel.SetDynamicResource(Label.FontSizeProperty, "Font20");
            titleLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGray");
            titleStack.Children.Add(titleLabel);

            var verifyLabel = new Label();
            verifyLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            verifyLabel.SetDynamicResource(Label.FontSizeProperty, "Font14");
            verifyLabel.SetBinding(Label.TextProperty, "VerifyRegistrationText");
            verifyLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_LightGray");
            titleStack.Children.Add(verifyLabel);

            formGrid.Children.Add(titleStack);

            // Policy number
            var policyNumberStack = new StackLayout { Spacing = 15 };
            Grid.SetRow(policyNumberStack, 1);

            var policyNumberLabel = CreateRequiredFieldLabel("Policy Number ");
            policyNumberLabel.Margin = new Thickness(0, 20, 0, 0);
            policyNumberStack.Children.Add(policyNumberLabel);

            PolicyNumberEntry = CreateRequiredEntry("PolicyNumberTextbox", new Binding("PolicyNumberInput"),
                "PolicyNumber.Item2.IsValid", "PolicyNumber.Item2.Errors", inverseBoolConverter);
            policyNumberStack.Children.Add(PolicyNumberEntry);

            var busyIndicator = new ActivityIndicator
            {
                HeightRequest = 20,
                VerticalOptions = LayoutOptions.Center,
            };
            busyIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");
            busyIndicator.SetDynamicResource(ActivityIndicator.ColorProperty, "LoadingActivityIndicatorDefaultColor");
            policyNumberStack.Children.Add(busyIndicator);

            var findPolicyLabel = new Label
            {
                AutomationId = "FindPolicyNumberButton",
                Text = "How do I find my Policy Number?",
                TextDecorations = TextDecorations.Underline,
            };
            findPolicyLabel.SetDynamicResource(Label.FontFamilyProperty, "Bold");
            findPolicyLabel.SetDynamicResource(Label.FontSizeProperty, "Font15");
            findPolicyLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGray");
            var findPolicyTap = new TapGestureRecognizer();
            findPolicyTap.SetBinding(TapGestureRecognizer.CommandProperty, "FindPolicyPopUpCommand");
            findPolicyLabel.GestureRecognizers.Add(findPolicyTap);
            policyNumberStack.Children.Add(findPolicyLabel);

            formGrid.Children.Add(policyNumberStack);

            // Personal policy
            NPSPolicyStack = new StackLayout { IsVisible = false };
            Grid.SetRow(NPSPolicyStack, 2);
            NPSPolicyStack.Triggers.Add(new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("IsCVPolicy"),
                Value = "true",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } },
            });
            NPSPolicyStack.Triggers.Add(new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("IsNpsPolicy"),
                Value = "true",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } },
            });

            NPSPolicyStack.Children.Add(CreateMessagesLabel(firstValidationErrorConverter));

            var lastNameStack = new StackLayout { Margin = new Thickness(0, 10, 0, 0) };
            lastNameStack.Children.Add(CreateRequiredFieldLabel("Last Name "));
            LastNameEntry = CreateRequiredEntry("LastNameTextbox", new Binding("LastName.Item1.Value"),
                "LastName.Item1.IsValid", "LastName.Item1.Errors", inverseBoolConverter);
            lastNameStack.Children.Add(LastNameEntry);
            NPSPolicyStack.Children.Add(lastNameStack);

            var birthDateStack = new StackLayout();
            var birthDateLabel = CreateRequiredFieldLabel("Date of Birth ");
            birthDateLabel.Margin = new Thickness(0, 20, 0, 0);
            birthDateStack.Children.Add(birthDateLabel);
            BirthDateEntry = CreateRequiredEntry("DateOfBirthTextbox", new Binding("BirthDate.Item1.Value", stringFormat: "{0:MMMM dd, yyyy}"),
                "BirthDate.IsValid", "BirthDate.Item1.Errors", inverseBoolConverter);
            BirthDateEntry.SetValue(JALTARIX_RequiredEntry.KeyboardTypeProperty, Keyboard.Numeric);
            BirthDateEntry.SetValue(JALTARIX_RequiredEntry.MaskProperty, "XX/XX/XXXX");
            BirthDateEntry.SetValue(JALTARIX_RequiredEntry.MaxLengthProperty, 10);
            BirthDateEntry.SetValue(JALTARIX_RequiredEntry.PlaceHolderTextProperty, "MM/DD/YYYY");
            BirthDateEntry.SetValue(JALTARIX_RequiredEntry.ValidationTypeProperty, ValidationType.BirthDate);
            birthDateStack.Children.Add(BirthDateEntry);
            NPSPolicyStack.Children.Add(birthDateStack);

            formGrid.Children.Add(NPSPolicyStack);

            // Commercial policy
            CVPolicyStack = new StackLayout { IsVisible = false };
            Grid.SetRow(CVPolicyStack, 2);
            CVPolicyStack.Triggers.Add(new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("IsCVPolicy"),
                Value = "true",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } },
            });

            CVPolicyStack.Children.Add(CreateMessagesLabel(firstValidationErrorConverter));

            var businessStack = new StackLayout { Margin = new Thickness(0, 10, 0, 0) };
            businessStack.Children.Add(CreateRequiredFieldLabel("Business Name "));
            var businessEntry = CreateRequiredEntry("BusinessEntry", new Binding("BusinessEntry.Item1.Value"),
                "BusinessEntry.Item1.IsValid", "BusinessEntry.Item1.Errors", inverseBoolConverter);
            businessStack.Children.Add(businessEntry);

            var businessHintLabel = new Label
            {
                Margin = new Thickness(0, 20, 0, 20),
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "Enter the Business Name exactly as it appears on your policy documents.",
            };
            businessHintLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            businessHintLabel.SetDynamicResource(Label.FontSizeProperty, "Font14");
            businessHintLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_LightGray");
            businessStack.Children.Add(businessHintLabel);
            CVPolicyStack.Children.Add(businessStack);

            var zipCodeStack = new StackLayout();
            ZipCodeEntry = CreateRequiredEntry("ZipCodeTextbox", new Binding("ZipCode.Item1.Value"),
                "ZipCode.IsValid", "ZipCode.Item1.Errors", inverseBoolConverter);
            ZipCodeEntry.SetValue(JALTARIX_RequiredEntry.KeyboardTypeProperty, Keyboard.Numeric);
            ZipCodeEntry.SetValue(JALTARIX_RequiredEntry.MaxLengthProperty, 20);
            ZipCodeEntry.SetValue(JALTARIX_RequiredEntry.PlaceHolderTextProperty, "Mailing Zip Code");
            ZipCodeEntry.SetValue(JALTARIX_RequiredEntry.ValidationTypeProperty, ValidationType.ZipCode);
            zipCodeStack.Children.Add(ZipCodeEntry);
            CVPolicyStack.Children.Add(zipCodeStack);

            formGrid.Children.Add(CVPolicyStack);

            sectionFrame.Content = formGrid;
            sectionStack.Children.Add(sectionFrame);
            contentGrid.Children.Add(sectionStack);

            // Login link
            var loginStack = new HorizontalStackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 2,
            };
            Grid.SetRow(loginStack, 1);

            var alreadyRegisteredLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                Text = AppResources.AlreadyRegisteredText,
            };
            alreadyRegisteredLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            alreadyRegisteredLabel.SetDynamicResource(Label.FontSizeProperty, "Font14");
            alreadyRegisteredLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_DarkGrayishBlue_Custom");
            loginStack.Children.Add(alreadyRegisteredLabel);

            var loginLabel = new Label { Text = "Click here to login" };
            loginLabel.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            loginLabel.SetDynamicResource(Label.FontSizeProperty, "Font14");
            loginLabel.SetDynamicResource(Label.TextColorProperty, "JALTARIX_Red");
            var loginTap = new TapGestureRecognizer();
            loginTap.SetBinding(TapGestureRecognizer.CommandProperty, "NavigateToLoginCommand");
            loginLabel.GestureRecognizers.Add(loginTap);
            loginStack.Children.Add(loginLabel);

            contentGrid.Children.Add(loginStack);

            // Next button
            var footerStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.End,
            };
            Grid.SetRow(footerStack, 2);

            var separator = new BoxView
            {
                HeightRequest = 5,
                Margin = new Thickness(0, 0, 0, 10),
            };
            separator.SetDynamicResource(BoxView.ColorProperty, "DefaultBorderColor");
            footerStack.Children.Add(separator);

            var nextButton = new Button
            {
                Margin = new Thickness(16, 0, 16, 10),
                AutomationId = "NextButton",
                FontAttributes = FontAttributes.Bold,
                Text = "Next",
                HeightRequest = 50,
            };
            nextButton.SetBinding(Button.CommandProperty, "NextCommand");
            nextButton.SetDynamicResource(Button.CornerRadiusProperty, "CornerRadiusVariant3");
            nextButton.SetDynamicResource(Button.FontFamilyProperty, "Bold");
            nextButton.SetDynamicResource(Button.FontSizeProperty, "Font14");
            nextButton.SetDynamicResource(VisualElement.StyleProperty, "RedButtonStyle");
            nextButton.SetDynamicResource(Button.TextColorProperty, "White");
            footerStack.Children.Add(nextButton);

            contentGrid.Children.Add(footerStack);

            var scrollView = new ScrollView
            {
                Margin = new Thickness(16, -25, 16, 0),
                Content = contentGrid,
            };
            Grid.SetRow(scrollView, 1);
            rootGrid.Children.Add(scrollView);

            Content = rootGrid;
        }

        private static Label CreateRequiredFieldLabel(string text)
        {
            var label = new Label { HorizontalOptions = LayoutOptions.Start };
            label.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            label.SetDynamicResource(Label.FontSizeProperty, "Font16");

            var textSpan = new Span { Text = text };
            textSpan.SetDynamicResource(Span.TextColorProperty, "JALTARIX_DarkGrayishBlue");

            var requiredSpan = new Span { Text = "*" };
            requiredSpan.SetDynamicResource(Span.TextColorProperty, "JALTARIX_Red");

            label.FormattedText = new FormattedString { Spans = { textSpan, requiredSpan } };

            return label;
        }

        private static Label CreateMessagesLabel(IValueConverter firstValidationErrorConverter)
        {
            var label = new Label { HorizontalOptions = LayoutOptions.Start };
            label.SetDynamicResource(Label.FontFamilyProperty, "Regular");
            label.SetDynamicResource(Label.FontSizeProperty, "Font16");
            label.SetBinding(VisualElement.IsVisibleProperty, "HasMessages");
            label.SetBinding(Label.TextProperty, new Binding("Messages", converter: firstValidationErrorConverter));
            label.SetDynamicResource(Label.TextColorProperty, "JALTARIX_Red");

            return label;
        }

        private static JALTARIX_RequiredEntry CreateRequiredEntry(string automationId, BindingBase entryTextBinding,
            string isValidPath, string errorsPath, IValueConverter inverseBoolConverter)
        {
            var entry = new JALTARIX_RequiredEntry
            {
                AutomationId = automationId,
                VerticalOptions = LayoutOptions.End,
            };
            entry.SetDynamicResource(JALTARIX_RequiredEntry.EntryStyleProperty, "DefaultCustomEntry");
            entry.SetBinding(JALTARIX_RequiredEntry.EntryTextProperty, entryTextBinding);
            entry.SetBinding(JALTARIX_RequiredEntry.ErrorProperty, new Binding(isValidPath, converter: inverseBoolConverter));
            entry.SetBinding(JALTARIX_RequiredEntry.ErrorsListProperty, errorsPath);

            return entry;
        }
    }
}
