using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ForgotPassword;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.ForgotPassword;

public partial class ForgotPasswordView : BasePage<ForgotPasswordViewModel>
{
    public ForgotPasswordView()
    {
        InitializeComponent();
        
        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            Policy.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeNone);
            Zip.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeNone);
            Email.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeNone);
            BusinessPhone.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeNone);

            SetMargins();
        }
#if IOS
        Policy.ApplyiOSAlignmentFix();
        Zip.ApplyiOSAlignmentFix();
        Email.ApplyiOSAlignmentFix();
        BusinessPhone.ApplyiOSAlignmentFix();
#endif
    }
}
