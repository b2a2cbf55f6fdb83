namespace SyleVel.LorsaRio.Models.Core.Constants
{
    /// <summary>
    /// Business constants; NotificationModel imports it statically and reads no member yet.
    /// </summary>
    public static class BusinessConstants
    {
    }
}
