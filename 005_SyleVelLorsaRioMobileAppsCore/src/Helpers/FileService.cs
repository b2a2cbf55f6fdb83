/*
 * Handles runtime permission prompts and writes files under the app data directory, including
 * one-page PDFs drawn with UIKit. CheckPermissions requests a permission after showing a rationale
 * alert or a settings popup. WriteExternalFile prefixes a name with the data directory, and
 * WritePdfFile renders text into PDF bytes before writing them through it.
 */
using CoreGraphics;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using UIKit;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    class FileService : IFileService
    {
        IPopUpHelper _popUpHelper;

        /// <summary>
        /// Adds a trailing slash when absent, so a base of /data becomes /data/ and appending a
        /// file name yields a path inside it.
        /// </summary>
        public string ExternalFilePath
        {
            get
            {
                var parent = FileSystem.Current.AppDataDirectory;
                if (!parent.EndsWith("/"))
                    parent += "/";
                return parent;
            }
        }

        public async Task<PermissionStatus> CheckPermissions<TPermission>() where TPermission : Permissions.BasePermission, new()
        {
            // Storage permissions are reported as granted without any check or prompt.
            if (typeof(TPermission) == typeof(Permissions.StorageRead) || typeof(TPermission) == typeof(Permissions.StorageWrite))
                return PermissionStatus.Granted;

            // Resolved here and kept in the field, since the popup's accept handler hides the
            // popup through it.
            _popUpHelper = App.Services.GetService<IPopUpHelper>();
            var status = await Permissions.CheckStatusAsync<TPermission>();
            // Whichever message is shown, the permission is then requested, and the request's
            // result is returned in place of the checked status.
            if (status != PermissionStatus.Granted)
            {
                if (Permissions.ShouldShowRationale<TPermission>())
                {
                    await Shell.Current.DisplayAlert(
                      $"{typeof(TPermission).Name} Permission Required",
                      $"This application requires {typeof(TPermission).Name} Access",
                      "OK");
                }
                // No permission, display appropriate rationale or settings
                else if (status == PermissionStatus.Denied)
                {
                    // permission has been denied before, guide user to settings
                    await _popUpHelper.ShowPopup(new PopUpConfigModel()
                    {
                        Title = Resources.AppResources.PermissionDeniedText,
                        Description = string.Format(Resources.AppResources.PermissionDeniedMessage, typeof(TPermission).Name),
                        DescriptionTextType = Microsoft.Maui.TextType.Text,
                        ButtonMode = Constants.PopUpButtonMode.OneButton,
                        AcceptButtonTitle = Resources.AppResources.OkButtonText,
                        AcceptAction = OnAcceptButtonClicked,
                        AllowBackgroundTapToClose = true
                    });
                }

                status = await Permissions.RequestAsync<TPermission>();
            }

            return status;
        }

        async void OnAcceptButtonClicked()
        {
            _popUpHelper.HidePopup();
        }

        public Task<string> WriteExternalFile(string filename, byte[] data, bool overwrite = false)
            => ((IFileService)this).WriteFile(ExternalFilePath + filename, data, overwrite);

        /// <summary>
        /// Each tuple is a text, its x and y position and a font size, all drawn on one page of the
        /// given width and height. For example, ("Total", 20, 40, 12) draws Total in 12-point
        /// system font at (20, 40).
        /// </summary>
        public async Task<string> WritePdfFile(string filename, int width, int height, List<(string, float, float, int)> strings)
        {
            var renderer = new UIGraphicsPdfRenderer(new CGRect
            {
                Width = width,
                Height = height
            }, UIGraphicsPdfRendererFormat.DefaultFormat);

            var data = renderer.CreatePdf((context) =>
            {
                context.BeginPage();

                foreach (var (text, x, y, size) in strings)
                {
                    new Foundation.NSAttributedString(text, UIFont.SystemFontOfSize(size))
                      .DrawString(new CoreGraphics.CGPoint(x, y));
                }
            });

            // The PDF data is copied into a byte array and written with overwrite set, replacing
            // any file of the same name.
            using var pdfStream = data.AsStream();
            using var stream = new MemoryStream();
            await pdfStream.CopyToAsync(stream);
            return await WriteExternalFile(filename, stream.ToArray(), true);
        }
    }
}
