/*
 * Declares Refit calls for app settings. GetAppVersion posts its request as the body. The others
 * are GETs whose arguments become query parameters named as in the signature, e.g.
 * IsFeatureEnabled("App", "Chat") requests /AppUtility/IsFeatureEnabled?appName=App&feature=Chat.
 * Every reply arrives in an ApiResponse wrapper.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

/// <summary>
/// App versions, state roll-outs and feature switches per app.
/// </summary>
public interface IAppUtilityApi
{
    [Post("/AppUtility/GetAppVersion")]
    Task<ApiResponse<AppVersionResponse>> GetAppVersion(AppVersionRequest request);

    [Get("/AppUtility/GetAppVersionById")]
    Task<ApiResponse<AppVersionResponse>> GetAppVersionById(int appVersionId);

    [Get("/AppUtility/GetAppStateRolloutDetails")]
    Task<ApiResponse<AppStateRolloutsResponse>> GetAppStateRolloutDetails(string appName);

    [Get("/AppUtility/IsFeatureEnabled")]
    Task<ApiResponse<AppFeatureResponse>> IsFeatureEnabled(string appName, string feature);

    [Get("/AppUtility/GetAppFeatures")]
    Task<ApiResponse<AppNameFeatureResponse>> GetAppFeatures(string appName);

    [Get("/AppUtility/HasValidRateManual")]
    Task<ApiResponse<HasValidRateManualResponse>> HasValidRateManual(string appName, string policyNumber);

    /// <summary>
    /// Shares AppStateRolloutsResponse with GetAppStateRolloutDetails but is keyed by rate manual
    /// number instead of app name.
    /// </summary>
    [Get("/AppUtility/GetAppNameByRateManual")]
    Task<ApiResponse<AppStateRolloutsResponse>> GetAppNameByRateManual(int rateManual);
}
