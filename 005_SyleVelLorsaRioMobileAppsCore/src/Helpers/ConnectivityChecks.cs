using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using Microsoft.Maui.Networking;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

/// <summary>
/// Tracks whether the "no network" state is being shown and hides it again once connectivity comes
/// back.
/// </summary>
internal class ConnectivityChecks : IConnectivityChecks
{
    private readonly IPopUpHelper _popupHelper;
    private readonly INavigationService _navigationService;
    private IFeatureChecker _featureManager;
    /// <summary>
    /// Starts as true so checks still run until the feature flag lookup finishes.
    /// </summary>
    private bool _featureAllowsConnectivityCheck = true;

    public bool AllowAutomaticConnectivityPopupMessages { get; set; } = true;

    public ConnectivityChecks(
        IPopUpHelper p,
        INavigationService n,
        IFeatureChecker f)
    {
        _popupHelper = p;
        _navigationService = n;
        _featureManager = f;
        // The feature flag is read in the background so the constructor does not block; until it
        // completes, the default above applies.
        _ = Task.Run(async () =>
        {
            await CheckFeatureManagement();
        });
    }

    private async Task CheckFeatureManagement()
    {
        _featureAllowsConnectivityCheck = await _featureManager.IsEnabledAsync("UseConnectivityChecks");
    }

    public bool HasNetworkConnection
    {
        get
        {
            return _featureAllowsConnectivityCheck && Connectivity.NetworkAccess == NetworkAccess.Internet;
        }
    }

    private bool IsShowingPopup { get; set; }

    /// <summary>
    /// Checks network connectivity and notifies the user if none is available
    /// </summary>
    /// <returns>Returns true if no network connection is available, otherwise false.</returns>
    public async Task<bool> CheckAndNotifyOfNoNetwork(bool offerLogout = true)
    {
        // With the feature off, this always reports a connection, so callers never block on the
        // network.
        if (!_featureAllowsConnectivityCheck) return false;

        var result = false;
        if (!HasNetworkConnection)
        {
            await NotifyNoConnectionAsync(offerLogout);
            result = true;
        }

        // A check without a logout offer turns automatic popup messages back on.
        if (!offerLogout)
        {
            AllowAutomaticConnectivityPopupMessages = true;
        }

        return result;
    }

    /// <summary>
    /// Begins listening for network connectivity changes and notifies the user if there is no network availability.
    /// </summary>
    public void StartListening(bool IsLogin = false)
    {
        if (!_featureAllowsConnectivityCheck) return;

        // Subscribing twice without StopListening adds the handler twice, so each change would be
        // handled twice.
        Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;

        // Check if there is an internet connection on a background thread
        _ = Task.Run(async () =>
        {
            return await CheckAndNotifyOfNoNetwork(!IsLogin);
        });
    }

    /// <summary>
    /// Stop listening for network connectivity changes.
    /// </summary>
    public void StopListening()
    {
        if (!_featureAllowsConnectivityCheck) return;

        Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;

        ClearPopupStatus();
    }

    /// <summary>
    /// The handler is async void because of the event signature; exceptions thrown after the await
    /// are not returned to any caller.
    /// </summary>
    private async void Connectivity_ConnectivityChanged(object? sender, ConnectivityChangedEventArgs e)
    {
        if (IsShowingPopup)
        {
            // No popup needed, but need to hide existing popup if connectivity is regained.
            if (HasNetworkConnection) 
            {
                HidePopup();
            }
        }
        else if (AllowAutomaticConnectivityPopupMessages)
        {
            await CheckAndNotifyOfNoNetwork();
        }
    }

    private async Task NotifyNoConnectionAsync(bool offerLogout = true)
    {
        if (!AllowAutomaticConnectivityPopupMessages) return;
        if (!_featureAllowsConnectivityCheck) return;

        // Only the flag is set here; HidePopup clears it again.
        IsShowingPopup = true;
    }

    private void ClearPopupStatus()
    {
        if (IsShowingPopup)
        {
            HidePopup();
        }
    }

    private void HidePopup()
    {
        IsShowingPopup = false;
        _popupHelper.HidePopup();
    }
}
