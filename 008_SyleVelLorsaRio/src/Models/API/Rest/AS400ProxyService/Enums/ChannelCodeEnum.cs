namespace SyleVel.LorsaRio.Models.API.Rest.AS400ProxyService.Enums
{
    /// <summary>
    ///     Enum for building our channel codes that are used within our accord source application flow.
    /// </summary>
    public enum ChannelCodeEnum
    {
        /// <summary>
        /// The member names match SourceApplicationEnum in the same order, so both enums have the
        /// same numeric values.
        /// </summary>
        WebFEP,
        ConsumerWeb,
        MobileWeb,
        Kiosk,
        Accord,
        Other
    }
}
