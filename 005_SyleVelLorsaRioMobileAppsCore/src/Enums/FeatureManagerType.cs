/*
 * Names switchable features: menu entries, logging targets, and toggles for roadside, claims,
 * payments, session timeout and push notifications.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Enums
{
    public enum FeatureManagerType
    {
        /// <summary>
        /// No member sets a value, so each takes its position from zero:
        /// DisplayAccidentChecklistOnMenu is 0 and EnablePushNotifications is 40. Inserting or
        /// reordering members renumbers every later one, which matters wherever values are stored
        /// or compared as integers.
        /// </summary>
        DisplayAccidentChecklistOnMenu,
        DisplayChangePasswordOnMenu,
        DisplayContactPreferencesOnMenu,
        DisplayContactUsOnMenu,
        DisplayGoPaperlessOnMenu,
        DisplayLocateStore,
        DisplayLogoutOnMenu,
        DisplayMenuFAQsHelpOnMenu,
        DisplayMyAgentOnDashboard,
        DisplayPrivacyAndLegalOnMenu,
        DisplayPrivacyAndLegalOnMenuV2,
        DisplayProfileOnMenu,
        DisplayRoadsideAssistOnMenu,
        DisplaySettingsOnMenu,
        DontUseNetworkCache,
        EnableWatercraft,
        LoggingAnyService,
        LoggingAppCenter,
        LoggingPrisatix,
        LoggingFirebase,
        LoggingAdobeAnalytics,
        RateManualRouting,
        RoadsideAssistanceTestRecord,
        UseBigRedButton,
        UseC360WithJALTARIX,
        UseConnectivityChecks,
        UseHamburgerMenu,
        UseNIS,
        UseRoadsideServices,
        UseSessionTimeOut,
        UseSpecificPlanCodes,
        EnableFNOL,
        EnableAutoPay,
        RoadsideDay2,
        EnableARSUrl,
        EnableClaims,
        EnableCVPolicy,
        EnablePaymentSchedule,
        EnableAutomaticPayments,
        EnableNextDateAvailable,
        EnablePushNotifications,
    }
}
