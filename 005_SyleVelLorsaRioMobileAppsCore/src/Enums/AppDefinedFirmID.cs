namespace SyleVel.LorsaRio.MobileApps.Core.Enums
{
    /// <summary>
    /// Firm IDs the app sets itself: Brand is TapToCall's default (no firm given, the brand's own
    /// text); Unknown is what a policy without a firm gets (AccidentChecklistViewModel).
    /// </summary>
    public enum AppDefinedFirmID
    {
        Brand = -2,
        Unknown = -1,
    }
}
