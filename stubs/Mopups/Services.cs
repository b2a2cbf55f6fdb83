// Stand-in for Mopups' popup navigation (Mopups.Interfaces.IPopupNavigation,
// Mopups.Services.MopupService) and its host registration (Mopups.Hosting.ConfigureMopups):
// pushing a popup puts it on top of PopupStack, popping takes the top one off. Nothing is drawn.
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.Hosting;
using Mopups.Interfaces;
using Mopups.Pages;
using Mopups.Services;

namespace Mopups.Interfaces
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }

        Task PushAsync(PopupPage page, bool animate = true);

        Task PopAsync(bool animate = true);
    }
}

namespace Mopups.Services
{
    public class MopupService : IPopupNavigation
    {
        readonly List<PopupPage> popupStack = new List<PopupPage>();

        public static IPopupNavigation Instance { get; } = new MopupService();

        public IReadOnlyList<PopupPage> PopupStack => popupStack;

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            popupStack.Add(page);
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            if (popupStack.Count > 0)
            {
                popupStack.RemoveAt(popupStack.Count - 1);
            }

            return Task.CompletedTask;
        }
    }
}

namespace Mopups.Hosting
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder ConfigureMopups(this MauiAppBuilder builder) => builder;
    }
}
