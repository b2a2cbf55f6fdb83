/*
 * Reports network availability, can warn the user when offline with an optional logout offer, and
 * starts or stops connectivity listening.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IConnectivityChecks
    {
        bool HasNetworkConnection { get; }
        bool AllowAutomaticConnectivityPopupMessages { get; set; }
        Task<bool> CheckAndNotifyOfNoNetwork(bool offerLogout = true);

        void StartListening(bool IsLogin = false);
        void StopListening();
    }
}
