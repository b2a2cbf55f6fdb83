using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Shared.Client.Features.AppUtility;

/// <summary>
/// Looks up app versions, state rollouts, feature flags and rate manual checks for each app.
/// </summary>
public interface IApplicationUtilityService
{
    /// <summary>
    /// Fetches an existing application version using the id.
    /// </summary>
    Task<ValueResponse<AppVersionResponse>> GetAppVersionById (int appVersionId);

    /// <summary>
    /// Fetches an existing application version using the app name and version.
    /// </summary>
    Task<ValueResponse<AppVersionResponse>> GetAppVersion (AppVersionRequest request);

    /// <summary>
    /// Gets a set of app state rollouts for the given app name.
    /// </summary>
    Task<ValueResponse<AppStateRolloutsResponse>> GetAppStateRolloutDetails (string appName);

    /// <summary>
    /// Determines if a feature is enabled or not for the given application.
    /// </summary>
    Task<ValueResponse<AppFeatureResponse>> IsFeatureEnabled(AppName appName, string feature);
    
    /// <summary>
    /// Gets a collection of app names and their features.
    /// </summary>
    Task<ValueResponse<AppNameFeatureResponse>> GetAppFeatures (AppName appName);
    
    /// <summary>
    /// Determines rollback or takeout.
    /// </summary>
    Task<ValueResponse<HasValidRateManualResponse>> HasValidRateManual (string appName, string policyNumber);

    /// <summary>
    /// Gets the app name by rate manual.
    /// </summary>
    Task<ValueResponse<AppStateRolloutsResponse>> GetAppNameByRateManual (int rateManual);
}
