/*
 * Sets a session length in minutes, and starts, ends, extends and reports session tracking.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface ISessionManagement
    {

        void SetSessonDuration(int minutes);

        void StartTrackSessionAsync();

        void EndTrackSession();

        void ExtendSession();

        bool IsSessionTracking();

    }
}
