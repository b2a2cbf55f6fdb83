namespace SyleVel.LorsaRio.ExternalServices.Validations
{
    /// <summary>
    /// No serialization attributes, so default property names are used.
    /// </summary>
    public class DriverLicenseRequest
    {
        // Driver license state
        public string LicenseState { get; set; }

        // Driver license number
        public string LicenseNumber { get; set; }

        // Driver ID 
        public int DriverId { get; set; }

    }
}
