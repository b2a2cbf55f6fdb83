namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

/// <summary>
/// Names of the FeatureManagement flags of the brand settings that callers check by nameof.
/// </summary>
public enum FeatureFlags
{
    UseRoadsideServices,
    EnableCVPolicy,
    EnableARSUrl,
    RoadsideDay2
}

/// <summary>
/// Flag names of the brand settings' FeatureManagement section, as constants.
/// </summary>
public static class WellKnownAppFeatureFlags
{
    public const string EnableAutomaticPayments = "EnableAutomaticPayments";
}
