/*
 * Template fill-in values mirroring Properties: brand name, bill amount and due date as strings.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    public class Substitutions
    {
        public string BrandName { get; set; }
        public string BillAmount { get; set; }
        public string DueDate { get; set; }
    }
}
