using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

/// <summary>
/// Signs the user out after the configured minutes without activity. Tracking only runs once
/// App.InitSessionManagement has set a duration (feature flag UseSessionTimeOut).
/// </summary>
public class SessionManagement : ISessionManagement
{
    private TimeSpan _duration = TimeSpan.Zero;
    private Timer _timer;

    public void SetSessonDuration(int minutes) => _duration = TimeSpan.FromMinutes(minutes);

    public void StartTrackSessionAsync()
    {
        if (_duration == TimeSpan.Zero)
            return;

        _timer?.Dispose();
        _timer = new Timer(_ => End(), null, _duration, Timeout.InfiniteTimeSpan);
    }

    // As the app's other forced ways back (PolicyCancelledViewModel): the login page drops the
    // password and the state of the last log-in, then shows.
    private static void End()
    {
        App.Services.GetService<IMessagingCenterWrapper>().Send("justPassword", "RemoveCredentialsFromLoginView");
        App.Services.GetService<INavigationService>().NavigateToLoginVM();
    }

    public void EndTrackSession()
    {
        _timer?.Dispose();
        _timer = null;
    }

    public void ExtendSession() => _timer?.Change(_duration, Timeout.InfiniteTimeSpan);

    public bool IsSessionTracking() => _timer != null;
}
