/*
 * Builds in code a template for a validation row: a horizontal stack with a status icon and a
 * description label. The icon's image is chosen by data triggers whose binding reads the user name
 * from the page's view model through a converter and passes the row's own stack as the converter
 * parameter. The label text comes from the row's data context instead. Resources resolve from the
 * page first, then the application.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;

namespace SyleVel.LorsaRio.
MobileApps.
Core.
Views.
Authentication.
Registration;

public partial class RegistrationCredentialsView : BasePage<RegistrationCredentialsViewModel> {
    private sealed class ErrorStackTemplate {
        private readonly RegistrationCredentialsView page;

        internal ErrorStackTemplate(RegistrationCredentialsView page) {
            this.page = page;
        }

        /// <summary>
        /// Every call builds a new stack, icon and label, so rows never share controls.
        /// </summary>
        internal object LoadDataTemplate() {
            StackLayout ErrorStack = new StackLayout {
                Margin = new Thickness(0, 5, 0, 0),
                Orientation = StackOrientation.Horizontal,
                Spacing = 5
            };
            Image YesIcon = new Image {
                Aspect = Aspect.AspectFit,
                HeightRequest = 20,
                WidthRequest = 20
            };
            // The style's own setter shows the no.png image by default. A trigger replaces it only
            // when the converter returns a value equal to "True" or "False".
            YesIcon.Style = new Style(typeof(Image)) {
                Triggers = {
                    new DataTrigger(typeof(Image)) {
                        // Each trigger calls the helper separately, so each trigger gets its own
                        // Binding object.
                        Binding = CreateUserNameBinding(ErrorStack),
                        Value = "True",
                        Setters = {
                            new Setter {
                                Property = Image.SourceProperty,
                                Value = ImageSource.FromFile("yes.png")
                            }
                        }
                    },
                    new DataTrigger(typeof(Image)) {
                        Binding = CreateUserNameBinding(ErrorStack),
                        Value = "False",
                        Setters = {
                            new Setter {
                                Property = Image.SourceProperty,
                                Value = ImageSource.FromFile("no.png")
                            }
                        }
                    }
                },
                Setters = {
                    new Setter {
                        Property = Image.SourceProperty,
                        Value = ImageSource.FromFile("no.png")
                    }
                }
            };
            ErrorStack.Children.Add(YesIcon);
            Label descriptionLabel = new Label {
                Style = (Style)FindResource("DescriptionLabelStyle")
            };
            // The Description path resolves against the binding context the label inherits from
            // the stack, not against the page.
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
            ErrorStack.Children.Add(descriptionLabel);
            return ErrorStack;
        }

        private Binding CreateUserNameBinding(StackLayout errorStack) {
            // Source is fixed to the page, so the path starts at the page whatever the row's
            // binding context is.
            return new Binding {
                Source = page,
                Converter = (IValueConverter)FindResource("ComplexityValidationConverter"),
                ConverterParameter = errorStack,
                Path = "ViewModel.ViewModel.RequestModel.UserName"
            };
        }

        /// <summary>
        /// Looks up the key in the page's resources first. If the key is not there, it falls back
        /// to the application's resources, and it yields null when there is no current application.
        /// </summary>
        private object FindResource(string key) {
            if (page.Resources.TryGetValue(key, out object value)) {
                return value;
            }
            return Application.Current?.Resources[key];
        }
    }
}
