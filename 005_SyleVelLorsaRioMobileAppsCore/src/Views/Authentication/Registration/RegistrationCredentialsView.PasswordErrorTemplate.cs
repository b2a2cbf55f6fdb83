/*
 * Builds, in code, a horizontal row made of an icon and a label, likely one entry per password
 * rule shown under the password field. The icon's image is chosen by two data triggers. Both bind
 * to the page's password through the "ComplexityValidationConverter" resource and pass the row
 * itself as the converter parameter. The label shows "Description" from whatever binding context
 * the row inherits. FindStaticResource supplies the converter and the label style from page or
 * application resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;
using SyleVel.LorsaRio.MobileApps.Core.Views;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Registration {
    public partial class RegistrationCredentialsView : BasePage<RegistrationCredentialsViewModel>
    {
        private object LoadPasswordErrorTemplate()
        {
            StackLayout passwordErrorStack = new StackLayout();
            // Each call creates its own name scope, so every row built from this template can
            // register "PasswordErrorStack" without clashing with other rows.
            NameScope nameScope = new NameScope();
            NameScope.SetNameScope(passwordErrorStack, nameScope);
            ((INameScope)nameScope).RegisterName("PasswordErrorStack", passwordErrorStack);
            if (passwordErrorStack.StyleId == null) {
                passwordErrorStack.StyleId = "PasswordErrorStack";
            }
            passwordErrorStack.Margin = new Thickness(0d, 5d, 0d, 0d);
            passwordErrorStack.Orientation = StackOrientation.Horizontal;
            passwordErrorStack.Spacing = 5d;

            Image icon = new Image
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 20d,
                WidthRequest = 20d
            };

            // The triggers live in a per-icon Style, so each icon reacts only to its own bindings.
            Style iconStyle = new Style(typeof(Image));

            // The source is the page rather than the row's context, so the path resolves from the
            // page; the row goes to the converter as its parameter.
            DataTrigger validTrigger = new DataTrigger(typeof(Image))
            {
                Binding = new Binding(
                    "ViewModel.ViewModel.RequestModel.Password",
                    converter: (IValueConverter)FindStaticResource("ComplexityValidationConverter"),
                    converterParameter: passwordErrorStack,
                    source: this),
                Value = "True"
            };
            validTrigger.Setters.Add(new Setter { Property = Image.SourceProperty, Value = ImageSource.FromFile("yes.png") });
            iconStyle.Triggers.Add(validTrigger);

            DataTrigger invalidTrigger = new DataTrigger(typeof(Image))
            {
                Binding = new Binding(
                    "ViewModel.ViewModel.RequestModel.Password",
                    converter: (IValueConverter)FindStaticResource("ComplexityValidationConverter"),
                    converterParameter: passwordErrorStack,
                    source: this),
                Value = "False"
            };
            invalidTrigger.Setters.Add(new Setter { Property = Image.SourceProperty, Value = ImageSource.FromFile("no.png") });
            iconStyle.Triggers.Add(invalidTrigger);

            // This base setter shows "no.png" while neither trigger matches, and an active
            // trigger's setter takes precedence over it.
            iconStyle.Setters.Add(new Setter { Property = Image.SourceProperty, Value = ImageSource.FromFile("no.png") });
            icon.Style = iconStyle;
            passwordErrorStack.Children.Add(icon);

            Label description = new Label
            {
                Style = (Style)FindStaticResource("DescriptionLabelStyle")
            };
            description.SetBinding(Label.TextProperty, "Description");
            passwordErrorStack.Children.Add(description);

            return passwordErrorStack;
        }

        /// <summary>
        /// Looks up the key in the page's resources first, then in the application's, and returns
        /// null if neither has it, so the casts above then yield null.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object value)) {
                return value;
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value)) {
                return value;
            }
            return null;
        }
    }
}
