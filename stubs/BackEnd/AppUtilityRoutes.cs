// Back-end stand-in for the app's REST API: the app-utility calls that the app itself does not make
// (IAppUtilityApi): an app's version record, by app and platform or by id, and whether one feature
// of an app is on. Versions come from the store's AppVersions, features from its AppFeatures. An app
// or a version the store does not hold is not found (404 with the failure's message), as
// ApplicationUtilityService takes its success from the status code.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class AppUtilityRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/AppUtility/GetAppVersion", (AppVersionRequest request) => Version(store.AppVersions.FirstOrDefault(v =>
            Same(v.ApplicationName, request.ApplicationName.ToString()) && Same(v.AppPlatform, request.ApplicationPlatform.ToString()))));
        app.MapGet("/AppUtility/GetAppVersionById", (int appVersionId) => Version(store.AppVersions.FirstOrDefault(v => v.AppVersionId == appVersionId)));
        // A feature the app's list does not name is off.
        app.MapGet("/AppUtility/IsFeatureEnabled", (string appName, string feature) => store.AppFeatures.FirstOrDefault(f => Same(f.Key, appName)).Value is { } features
            ? Results.Ok(Ok(new AppFeatureResponse { Enabled = features.Any(f => Same(f.Feature, feature) && f.Enabled) }))
            : Results.NotFound(Fail<AppFeatureResponse>("Unknown app.")));
    }

    private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    private static IResult Version(AppVersion version) => version is null
        ? Results.NotFound(Fail<AppVersionResponse>("App version not found."))
        : Results.Ok(Ok(new AppVersionResponse
        {
            AppVersionId = version.AppVersionId, ApplicationName = version.ApplicationName, AppPlatform = version.AppPlatform,
            MinimumVersion = version.MinimumVersion, LatestVersion = version.LatestVersion, AppTemporarilyDown = version.AppTemporarilyDown,
            LatestVersionDateAdded = version.LatestVersionDateAdded
        }));
}
