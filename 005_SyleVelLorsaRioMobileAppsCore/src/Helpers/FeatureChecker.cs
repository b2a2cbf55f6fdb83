/*
 * Answers whether a named feature is on by checking three sources in order. First come flags
 * fetched from the server for the app's name, then, for the JALTARIX360 brand only, keys set to
 * true in the C360Features configuration section, and last the feature manager. The server and
 * C360 caches and the loaded marker are static, so all instances share them. The server cache
 * loads lazily on the first query, and a failed load leaves the marker false so the next query
 * tries again.
 */
using Microsoft.FeatureManagement;
using System.Collections.Concurrent;
using SyleVel.LorsaRio.Maui;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using CommunityToolkit.Mvvm.Messaging;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

public class FeatureChecker : IFeatureChecker
{
    private readonly IFeatureManager _featureManager;
    private readonly IApplicationUtilityService _applicationUtilityService;
    private readonly Microsoft.Extensions.Logging.ILogger<FeatureChecker> _logger;
    private static StringComparer _dictionaryKeyCompare = StringComparer.OrdinalIgnoreCase;
    private static Dictionary<string, bool> _networkFeatures = new Dictionary<string, bool>(_dictionaryKeyCompare);
    private static Dictionary<string, bool> _c360Features = new Dictionary<string, bool>(_dictionaryKeyCompare);
    private System.Threading.SemaphoreSlim _populateCacheSemaphore = new System.Threading.SemaphoreSlim(1, 1);
    private static bool _networkLoadCompleted = false;
    public FeatureChecker(Microsoft.Extensions.Logging.ILogger<FeatureChecker> l, IFeatureManager f, IApplicationUtilityService u)
    {
        _logger = l;
        _featureManager = f;
        _applicationUtilityService = u;
    }

    private async Task PopulateFeatureFlagsFromNetwork()
    {
        await _populateCacheSemaphore.WaitAsync();
        // Checked after the wait, so a caller that queued behind a finished load returns without
        // fetching again.
        if (_networkLoadCompleted == false)
        {
            _networkLoadCompleted = false;
            try
            {
                if (App.Settings == null)
                {
                    // Early returns release the semaphore here because they skip the release at
                    // the end of the method.
                    _populateCacheSemaphore.Release();
                    return;
                }

                var t = await _applicationUtilityService.GetAppFeatures(App.Settings.AppName);

                // A null result, a failed call, any returned message or a missing feature list all
                // count as failure, and the cache and the false marker stay as they were.
                if (t == null || !t.Successful || t.Messages.Count > 0 || t.Value?.AppNameFeatures == null)
                {
                    _populateCacheSemaphore.Release();
                    return;
                }

                var _features = new Dictionary<string, bool>(_dictionaryKeyCompare);

                foreach (var i in t.Value.AppNameFeatures)
                {
                    var featureName = i.Feature;

                    if (string.IsNullOrEmpty(featureName))
                        continue;

                    // Server names are mapped to the names callers query, so a server row for
                    // RoadsideAssistance answers a query for UseRoadsideServices.
                    if (featureName == "RoadsideAssistance")
                        featureName = "UseRoadsideServices";

                    if (featureName == "UseRateManual")
                        featureName = "RateManualRouting";

                    // TryAdd keeps the first entry when names repeat regardless of case, so
                    // Foo=true followed by FOO=false stays true.
                    _features.TryAdd(featureName, i.Enabled);
                }

                _networkFeatures = new Dictionary<string, bool>(_features, _dictionaryKeyCompare);
                _networkLoadCompleted = true;
            }
            catch(Exception e)
            {
                _logger.LogError(e, string.Empty);
                _networkLoadCompleted = false;
            }
        }
        _populateCacheSemaphore.Release();
    }

    public async Task SetCustom360()
    {
        if (!App.IsBrandJALTARIX && !App.IsBrandJALTARIX360) return;
        // We need a very clean dictionary or else c360 will only partially override the features.
        _networkFeatures = new Dictionary<string, bool>(_dictionaryKeyCompare);
        // Clearing the marker forces the next call to fetch from the server even if a load already
        // finished.
        _networkLoadCompleted = false;
        await PopulateFeatureFlagsFromNetwork();
        // Note for below, we're skipping false values.
        var c360 = App.ConfigurationRoot?.GetSection("C360Features");

        if (c360 == null)
        {
            _logger.LogError("C360Features appear to be missing.");
            return;
        }

        // Only values equal to true, ignoring case, get in, so {A: True, B: false} gives {A:
        // true}, and a key missing here falls through to the feature manager.
        var d = c360.GetChildren().Where(x => x.Value.ToLower() == "true").ToDictionary(x => x.Key, x => x.Value.ToLower() == "true");

        if (d.Count > 0)
        {
            _c360Features = new Dictionary<string, bool>(d, _dictionaryKeyCompare);
        }
        WeakReferenceMessenger.Default.Send(new UpdateTabBarMessage("TabStripFeatureChange"));
    }

    private async Task<bool> IsFeatureHandledInDB(string featureName)
    {
        if (!_networkLoadCompleted)
            await PopulateFeatureFlagsFromNetwork();

        // A feature counts as handled whenever the server listed it, even as disabled, so a false
        // server flag stops the lookup before later sources.
        return _networkFeatures.ContainsKey(featureName);
    }

    public async Task<bool> IsEnabledAsync(string featureName)
    {
        // If the configuration yields no true keys the count stays zero, so SetCustom360 and its
        // server reload run again on each call.
        if (App.IsBrandJALTARIX360 && _c360Features.Count < 1)
            await SetCustom360();

        if (await IsFeatureHandledInDB(featureName))
            return _networkFeatures.ContainsKey(featureName) && _networkFeatures[featureName];

        if (App.IsBrandJALTARIX360)
            return _c360Features.ContainsKey(featureName) && _c360Features[featureName];

        return await _featureManager.IsEnabledAsync(featureName);
    }
}
