using System.Text.Json;
using System.Text.RegularExpressions;
using Foundation;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Maui;
using UIKit;
using ElnoNix;
using UserNotifications;

namespace SyleVel.LorsaRio.MobileApps.Core.Platforms.iOS.Airship;

public class AirshipListener : UAPushNotificationDelegate
{
    public override async void ReceivedBackgroundNotification(NSDictionary userInfo, Action<UIBackgroundFetchResult> completionHandler)
    {
      Console.WriteLine("ReceivedBackgroundNotification");

      await HandleNotification(userInfo.Description);

      // Called when a background notification has been received. Call the completion handler as soon as you are done
      // processing the notification.
      completionHandler(UIBackgroundFetchResult.NewData);
    }

    public override async void ReceivedForegroundNotification(NSDictionary userInfo, Action completionHandler)
    {
      Console.WriteLine("ReceivedForegroundNotification");

      await HandleNotification(userInfo.Description);

      if (NSProcessInfo.ProcessInfo.IsOperatingSystemAtLeastVersion(new NSOperatingSystemVersion(10, 0, 0)))
      {
        // iOS 10 or greater.

        // Called when a notification is received while the app is in the foreground.
        completionHandler();
      }
      else
      {
        // iOS 9 or less.

        // For an Airship user notification we only call completionHandler if
        // the user notification doesn't has an aps payload. Otherwise, Airship error
        // handling will cause multiple completion handler calls.
        if (!userInfo.ContainsKey(new NSString("aps")))
        {
          // Called when a notification is received while the app is in the foreground.
          completionHandler();
        }
      }
    }

    public override async void ReceivedNotificationResponse(UNNotificationResponse notificationResponse, Action completionHandler)
    {
      Console.WriteLine("ReceivedNotificationResponse");

      var userInfo = notificationResponse.Notification.Request.Content.UserInfo;

      await HandleNotification(userInfo.Description);

      // Called when the user interacts with a notification. Call the completion handler as soon as you are done
      // processing the notification.
      completionHandler();
    }

    public override UNNotificationPresentationOptions ExtendPresentationOptions(UNNotificationPresentationOptions options, UNNotification notification)
    {
      // Alert and Sound are always included, so a banner with sound shows even when the incoming
      // options are None.
      var forcedOptions = UNNotificationPresentationOptions.Alert | UNNotificationPresentationOptions.Sound;
      if (options != UNNotificationPresentationOptions.None)
      {
        // Extend options to ensure the notification is shown.
        return options | forcedOptions;
      }
      else
      {
        // If options is set to none, then just force the forced options.
        return forcedOptions;
      }
    }

    public async Task HandleNotification(string payload)
    {
      // The text rewritten here is userInfo.Description, not JSON. Trailing commas the Replace
      // above misses, such as one with a space before the brace, are accepted by these options.
      var jsonElement = JsonSerializer.Deserialize<JsonElement>(ConvertPlistToJson(payload), new JsonSerializerOptions
      {
        AllowTrailingCommas = true,
        ReadCommentHandling = JsonCommentHandling.Skip
      });

      var deepLink = jsonElement.TryGetProperty("^d", out var deepLinkElement) ? deepLinkElement.GetString() : null;
      System.Console.WriteLine("Deep Link: " + deepLink);
      if (!string.IsNullOrEmpty(deepLink))
      {
        await HandleDeepLink(deepLink);
      }
    }

    private async Task HandleDeepLink(string deepLink)
    {
      var notificationService = App.Services.GetService<INotificationTrackingService>();

      var stateManagerContainer = App.Services.GetService<StateManagerContainer>();

      if (stateManagerContainer == null)
        throw new InvalidOperationException("StateManagerContainer service is not registered.");

      // Deleting first leaves only the latest link in state.
      await stateManagerContainer.Local.DeleteAsync("DeepLink");
      await stateManagerContainer.Local.SetAsync("DeepLink", deepLink);

      // The link is stored before this call, so it is already in state when the service runs.
      await notificationService.CheckDeepLinkAndHandleAfterLoginAsync();
    }

    public string ConvertPlistToJson(string plist)
    {
      plist = Regex.Replace(plist, "\"(?:[^\"\\\\]|\\\\.)*\"|[=;]", m => m.Value == "=" ? ":" : m.Value == ";" ? "," : m.Value);

      // Bare keys get quoted. The character class includes ^ and -, so a key such as ^d can be
      // matched without quotes.
      plist = Regex.Replace(plist, @"(?<=\{|,)\s*([a-zA-Z0-9_\-^]+)\s*:", "\"$1\":");

      // Bare values made of letters, digits, _, -, ^ or / get quoted when they hold at least one letter,
      // _, ^ or /. Digit-only values stay unquoted and parse as JSON numbers.
      plist = Regex.Replace(plist, @":\s*([a-zA-Z0-9_\-^/]*[a-zA-Z_^/][a-zA-Z0-9_\-^/]*)(?=\s*[,\}])", ":\"$1\"");

      // Every ; became a comma, so the last entry of each block leaves one before the brace.
      // Example: {aps={alert=Hi;};} becomes {"aps":{"alert":"Hi"}}.
      plist = plist.Replace(",}", "}").Replace(",]", "]");

      return plist;
    }
}
