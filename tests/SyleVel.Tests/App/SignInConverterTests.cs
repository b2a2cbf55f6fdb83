/*
 * Runs two converters directly, with no app started. The checklist converter reads a validator
 * from the binding context of the line passed as its parameter and returns that rule's result. The
 * popup converter takes a config model and a button name and says whether that button shows in the
 * model's mode.
 */
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core;
using SyleVel.LorsaRio.MobileApps.Core.Converters;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Core.Models;
using Xunit;

namespace SyleVel.Tests
{
    // Converters the sign-in pages (NewPasswordView, RegistrationCredentialsView, the error popups) rest on.
    public class SignInConverterTests
    {
        [Fact]
        public void PasswordChecklistLineFollowsItsRule()
        {
            var password = "short";
            // The validator closes over the local variable, so changing password below changes
            // what the rule sees without building a new line.
            var line = new ContentView { BindingContext = new ComplexityValidation { Validator = () => password.Length >= 8 } };
            var converter = new ComplexityValidationConverter();

            // With the line as the parameter, "short" (5 characters) fails the at-least-8 rule and
            // gives false, and "long enough" (11 characters) gives true.
            Assert.Equal(false, converter.Convert(password, typeof(bool), line, null));
            password = "long enough";
            Assert.Equal(true, converter.Convert(password, typeof(bool), line, null));
            // Without a line there is no validator to read, and the converter returns false.
            Assert.Equal(false, converter.Convert(password, typeof(bool), null, null));
        }

        [Fact]
        public void PopUpShowsTheButtonsItsModeNames()
        {
            var converter = new PopUpButtonVisibilityConverter();
            // Shows wraps the mode in a config model, passes the button's name as the parameter
            // and unboxes the result as a bool.
            bool Shows(Constants.PopUpButtonMode mode, string button)
                => (bool)converter.Convert(new PopUpConfigModel { ButtonMode = mode }, typeof(bool), button, null);

            // One button shows Accept but not Decline. Two buttons add Decline. Close-only shows
            // Close but not Accept. No-buttons hides even Close.
            Assert.True(Shows(Constants.PopUpButtonMode.OneButton, "AcceptButton"));
            Assert.False(Shows(Constants.PopUpButtonMode.OneButton, "DeclineButton"));
            Assert.True(Shows(Constants.PopUpButtonMode.TwoButtons, "DeclineButton"));
            Assert.True(Shows(Constants.PopUpButtonMode.CloseOnly, "CloseButton"));
            Assert.False(Shows(Constants.PopUpButtonMode.CloseOnly, "AcceptButton"));
            Assert.False(Shows(Constants.PopUpButtonMode.NoButtons, "CloseButton"));
        }
    }
}
