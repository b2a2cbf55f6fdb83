namespace SyleVel.LorsaRio.Models.API.Rest.AS400ProxyService.Enums
{
    /// <summary>
    /// Enum for building our source types that are used within our accord source application flow.
    /// </summary>
    public enum SourceApplicationEnum
    {
        /// <summary>
        /// The same names and order as ChannelCodeEnum.
        /// </summary>
        WebFEP,
        ConsumerWeb,
        MobileWeb,
        Kiosk,
        Accord,
        Other
    }
}
