/*
 * Event properties for Body: brand name, bill amount and due date, all kept as strings.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    public class Properties
    {
        public string BrandName { get; set; }

        public string BillAmount { get; set; }
        public string DueDate { get; set; }
    
    }
}
