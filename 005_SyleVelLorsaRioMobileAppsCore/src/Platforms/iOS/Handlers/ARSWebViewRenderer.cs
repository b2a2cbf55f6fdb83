/*
 * Hosts the app's web view on iOS through a WKWebView renderer that replaces the page's
 * navigator.geolocation.getCurrentPosition with a bridge to native CoreLocation. When a new
 * element attaches, the renderer clears the default website data store, injects the bridge script
 * at document start, registers a "locationHandler" script message handler and starts location
 * updates. When an old element detaches, it stops updates and removes the handler and the scripts.
 * LocationManagerDelegate pushes each update into the page through the script's
 * __getCurrentLocation. AppWKNavigationDelegate resizes the view after each load and passes link
 * taps and tel: requests to the system.
 */
using System;
using System.ComponentModel;
using Microsoft.Maui.Controls.Compatibility.Platform.iOS;
using Microsoft.Maui.Controls.Platform;
using WebKit;
using Foundation;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using CoreLocation;

namespace SyleVel.LorsaRio.MobileApps.Core.Platforms.iOS.Handlers;

public class ARSWebViewRenderer: WkWebViewRenderer
{
    /// <summary>
    /// One manager per renderer, shared with MessageHandler and LocationManagerDelegate, so both
    /// work from the same stream of updates.
    /// </summary>
    private readonly CLLocationManager _locationManager = new CLLocationManager();

    protected override void OnElementChanged(VisualElementChangedEventArgs e)
    {
        base.OnElementChanged(e);
        var oldElementController = e.OldElement;
        if (oldElementController != null)
        {
            // Removing the handler and scripts here lets the new element register
            // "locationHandler" and inject the script again below; WebKit rejects a second handler
            // added under a name that is already registered.
            _locationManager.StopUpdatingLocation();
            this.Configuration.UserContentController.RemoveScriptMessageHandler("locationHandler");
            this.Configuration.UserContentController.RemoveAllUserScripts();
        }
        if (e.NewElement != null)
        {
            // Element is read after base.OnElementChanged, so it is the new element; the cast
            // yields null when the element is not an ARSWebView.
            var  extendedWebViewModel = Element as ARSWebView;
            this._locationManager.Delegate = new LocationManagerDelegate(extendedWebViewModel, this);

            // Every record in the default store that holds any of these types is deleted, so
            // cookies, caches and storage from earlier pages are cleared; the fetch and each
            // removal finish in asynchronous callbacks.
            NSSet<NSString> websiteDataTypes = new NSSet<NSString>(new NSString[]
            {
                WKWebsiteDataType.Cookies,
                WKWebsiteDataType.DiskCache,
                WKWebsiteDataType.IndexedDBDatabases,
                WKWebsiteDataType.LocalStorage,
                WKWebsiteDataType.MemoryCache,
                WKWebsiteDataType.OfflineWebApplicationCache,
                WKWebsiteDataType.SessionStorage,
                WKWebsiteDataType.WebSQLDatabases
            });
            WKWebsiteDataStore.DefaultDataStore.FetchDataRecordsOfTypes(websiteDataTypes, (NSArray records) => {
                // The counter is nuint to match NSArray.Count; each record is removed with its own
                // data types.
                for (nuint cnt = 0; cnt < records.Count; cnt++) {
                    WKWebsiteDataRecord record = records.GetItem<WKWebsiteDataRecord>(cnt);
                    WKWebsiteDataStore.DefaultDataStore.RemoveDataOfTypes(
                        record.DataTypes, new WKWebsiteDataRecord[]{record}, () => {
                            Console.Write("deleted: " + record.DisplayName);
                        });

                }
            });
            // The override stores the page's success and error callbacks and posts
            // "getCurrentPosition" to the native handler. Native code calls __getCurrentLocation
            // to deliver a position, or an error, and both stored callbacks are then cleared. The
            // options argument is ignored.
            var source = @"
                    var __geoLocationSuccessCallback;
                    var __geoLocationErrorCallback;

                    function __getCurrentLocation(success, error) {
                        if (error != null) {
                            __geoLocationErrorCallback(error);
                            __geoLocationSuccessCallback = null;
                            __geoLocationErrorCallback = null;
                            return;
                        }
                        __geoLocationSuccessCallback(success);
                        __geoLocationSuccessCallback = null;
                        __geoLocationErrorCallback = null;
                    }

                    navigator.geolocation.getCurrentPosition = (success, error, options) => {
                        __geoLocationSuccessCallback = success;
                        __geoLocationErrorCallback = error;
                        window.webkit.messageHandlers.locationHandler.postMessage('getCurrentPosition');
                    };
                ";
            // Always authorization is requested before updates start; updates then arrive on the
            // delegate assigned above.
            _locationManager.RequestAlwaysAuthorization();
            _locationManager.StartUpdatingLocation();
            // Injected at document start so the override is in place before page scripts run; true
            // restricts it to the main frame.
            var script = new WKUserScript((NSString)source, WKUserScriptInjectionTime.AtDocumentStart, true);
            this.Configuration.UserContentController.AddUserScript (script);
            // The name must match window.webkit.messageHandlers.locationHandler in the script and
            // the name removed on detach.
            this.Configuration.UserContentController.AddScriptMessageHandler (new MessageHandler (this._locationManager), "locationHandler");

            this.NavigationDelegate = new AppWKNavigationDelegate(this);
        }
    }
}

/// <summary>
/// Receives messages posted by the injected script and acts only on a "locationHandler" message
/// whose body is "getCurrentPosition".
/// </summary>
public class MessageHandler : NSObject, IWKScriptMessageHandler
{
    private readonly CLLocationManager _locationManager;

    public MessageHandler(CLLocationManager locationManager)
    {
        _locationManager = locationManager;
    }
    public void DidReceiveScriptMessage(WKUserContentController userContentController, WKScriptMessage message)
    {
        if(message.Name == "locationHandler")
            if (message.Body.ToString() == "getCurrentPosition")
            {
                // Location is the manager's most recent fix and is null until one has arrived.
                CLLocation location = _locationManager.Location;
                if (location != null)
                {
                    var latitude = location.Coordinate.Latitude;
                    var longitude = location.Coordinate.Longitude;
                    var scriptCallback = $@"
                        __getCurrentLocation({{
                            coords: {{
                                latitude: {latitude},
                                longitude: {longitude},
                            }}
                        }}, null);
                    ";
                }
            }
    }
}

/// <summary>
/// Turns location updates from the shared manager into JavaScript calls on the web view.
/// </summary>
public class LocationManagerDelegate : CLLocationManagerDelegate
{
    private readonly ARSWebView _webView;
    private readonly WKWebView _control;

    public LocationManagerDelegate(ARSWebView webView, WKWebView control)
    {
        _webView = webView;
        _control = control;
    }

    public override void LocationsUpdated(CLLocationManager manager, CLLocation[] locations)
    {
        // Only the first entry of the batch is used; an empty batch returns without touching the
        // page.
        var location = locations.FirstOrDefault();

        if (location == null) return;

        // Invariant formatting keeps '.' as the decimal separator, so 48.85 is written as 48.85
        // and not 48,85 under a comma-decimal culture, which would break the object literal.
        string scriptCallback = FormattableString.Invariant($@"
                __getCurrentLocation({{
                    coords: {{
                        latitude: {location.Coordinate.Latitude},
                        longitude: {location.Coordinate.Longitude},
                    }}
                }}, null);
            ");
        try
        {
            // The evaluation result and error are discarded, and any exception is caught so it
            // does not propagate out of the CoreLocation callback.
            _control?.EvaluateJavaScript(scriptCallback, (result, error) =>
            {
            });
        }
        catch (Exception)
        {

        }

    }
    public override void AuthorizationChanged(CLLocationManager manager, CLAuthorizationStatus status)
    {

    }
}

/// <summary>
/// Resizes the web view after each finished load and decides which navigations stay inside the web
/// view.
/// </summary>
public class AppWKNavigationDelegate : WKNavigationDelegate
{
    ARSWebViewRenderer extendedWebViewRenderer;
    public AppWKNavigationDelegate(ARSWebViewRenderer _extendedWebViewRenderer)
    {
        this.extendedWebViewRenderer = _extendedWebViewRenderer ?? new ARSWebViewRenderer();
    }
    /// <summary>
    /// async void: the catch must stay inside, because an exception thrown after the await would
    /// otherwise be raised on the synchronization context instead of reaching a caller.
    /// </summary>
    public override async void DidFinishNavigation(WKWebView webView, WKNavigation navigation)
    {
      
       try 
       {
            var extendedWebViewModel = this.extendedWebViewRenderer.Element as ARSWebView;
            if (extendedWebViewModel != null && webView != null)
            {
                await Task.Delay(100);
                if (webView.ScrollView != null)
                {
                    var contentSize = webView.ScrollView.ContentSize;
                    // Sizes are in device-independent units, Height / Density. For a 2532-pixel
                    // display at density 3 that is 844; half is 422, the bar is 0.11 × 422 ≈ 46.4,
                    // and the adjusted content height is 844 − (46.4 + 50) ≈ 747.6.
                    var mobileBottomSectionHeightInDesignUnits = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.5;
                    var bottomBarHeightInDesignUnits = (float)(0.11 * mobileBottomSectionHeightInDesignUnits);
                    var adjustedContentHeightInDesignUnits = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density - (bottomBarHeightInDesignUnits + 50);
                    // Only the height is replaced and the width is kept. HeightRequest then
                    // subtracts the bar height again, which gives about 701.2 in the example
                    // above.
                    webView.ScrollView.ContentSize = new(webView.ScrollView.ContentSize.Width, adjustedContentHeightInDesignUnits);
                    extendedWebViewModel.HeightRequest = webView.ScrollView.ContentSize.Height - bottomBarHeightInDesignUnits;
                }
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Link taps that carry a URL, and tel: requests, are opened by the system and cancelled in the
    /// web view; every other navigation is allowed.
    /// </summary>
    public override void DecidePolicy(WKWebView webView, WKNavigationAction navigationAction, Action<WKNavigationActionPolicy> decisionHandler)
    {
        try 
        {
            if (navigationAction != null)
            { 
                if(navigationAction.NavigationType == WKNavigationType.LinkActivated)
                {
                    if (navigationAction.Request != null && navigationAction.Request.Url != null)
                    {
                        UIKit.UIApplication.SharedApplication.OpenUrl(navigationAction.Request.Url);
                        decisionHandler(WKNavigationActionPolicy.Cancel);
                    }
                }

                else if (navigationAction.NavigationType == WKNavigationType.Other)
                {
                    if (navigationAction.Request != null)
                    {
                        if (navigationAction.Request.Url != null)
                        {
                            // string.Equals is ordinal and case-sensitive, so only a lowercase
                            // "tel" scheme matches.
                            if (navigationAction.Request.Url.Scheme.Equals("tel"))
                            {
                                UIKit.UIApplication.SharedApplication.OpenUrl(navigationAction.Request.Url);
                                decisionHandler(WKNavigationActionPolicy.Cancel);
                                return;
                            }
                        }
                    }
                    decisionHandler(WKNavigationActionPolicy.Allow);
                }
                else
                {
                    decisionHandler(WKNavigationActionPolicy.Allow);
                }
            }
        }
        catch (Exception ex)
        {

        }
    }
}
