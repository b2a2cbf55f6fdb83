/*
 * Combines an iOS channel audience, a Notification alert and device type strings into one push
 * payload.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    public class IosPushRequest
    {
        public IosAudience audience { get; set; }
        public Notification notification { get; set; }
        public string[] device_types { get; set; }
    }
}
