/*
 * Page shown in the forgot-password flow when a user ID is not recognized; assigning the view
 * model as binding context triggers the override below, which hands the view model's back command
 * to the header.
 */
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ForgotPassword;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.ForgotPassword;

public partial class UserIdNotRecognizedView : BasePage<UserIdNotRecognizedViewModel>
{
    public UserIdNotRecognizedView(UserIdNotRecognizedViewModel vm)
    {
        InitializeComponent();
        // Runs after InitializeComponent so HeaderView already exists when this assignment fires
        // OnBindingContextChanged.
        BindingContext = vm;
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // Clearing the binding context leaves the header's existing back command in place.
        if (BindingContext == null)
        {
            return;
        }

        HeaderView.BackButtonCommand = ((UserIdNotRecognizedViewModel?)BindingContext)?.BackButtonCommand;
    }
}
