/*
 * Reply carrying the card as a ByteArray string, an untyped Exception and the job status.
 */
namespace SyleVel.LorsaRio.ExternalServices.Documents
{
    public class HouseholdIDCardResponse
    {
        public string ByteArray { get; set; }
        public object Exception { get; set; }
        public bool JobCreated { get; set; }
        public string JobID { get; set; }
    }
}
