/*
 * Holds the success flag and the operationId string returned for a custom event.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Response
{
    public class CustomEventResponse
    {
        public bool ok { get; set; }
        public string operationId { get; set; }    
    }
}
