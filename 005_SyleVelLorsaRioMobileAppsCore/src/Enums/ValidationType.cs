namespace SyleVel.LorsaRio.MobileApps.Core.Enums
{
    /// <summary>
    /// Type of validation required when the Binded value of the entry is changed.
    /// </summary>
    public enum ValidationType
    {
        /// <summary>
        /// Explicit values keep each kind's number fixed even if members are reordered.
        /// </summary>
        Required = 0 ,
        UserName = 1,
        Password = 2,
        Date = 3,
        BirthDate= 4,
        PolicyNumber= 5,
        ConfirmPassword = 6,
        RegistrationPassword = 7,
        ZipCode = 8
    }
}
