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
        _timer = new Timer(_ => App.Services.GetService<INavigationService>().NavigateToLoginVM(), null, _duration, Timeout.InfiniteTimeSpan);
    }

    public void EndTrackSession()
    {
        _timer?.Dispose();
        _timer = null;
    }

    public void ExtendSession() => _timer?.Change(_duration, Timeout.InfiniteTimeSpan);

    public bool IsSessionTracking() => _timer != null;
}
