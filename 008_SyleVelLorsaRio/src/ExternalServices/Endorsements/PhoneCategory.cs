namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    ///     Defines valid phone number types.
    /// </summary>
    public enum PhoneCategory
    {
        /// <summary>
        ///     Specifies an unknown category.
        /// </summary>
        Unspecified = 0,

        /// <summary>
        ///     Specifies a "Home" phone category.
        /// </summary>
        Home,

        /// <summary>
        ///     Specifies a "Cell" phone category.
        /// </summary>
        Cell,

        /// <summary>
        ///     Specifies a "Work" phone category.
        /// </summary>
        Work
    }
}
