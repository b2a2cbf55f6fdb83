/*
 * License state and number pair returned as a validation response's Item.
 */
namespace SyleVel.LorsaRio.ExternalServices.Validations
{
    public class Item
    {
        public string LicenseState { get; set; }
        public string LicenseNumber { get; set; }
    }
}
