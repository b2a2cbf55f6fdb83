/*
 * iOS counterpart of the Android custom event, with an IosUser in place of an AndroidUser.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    public class IosCustomEventRequest
    {
        public string occurred { get; set; }
        public IosUser user { get; set; }
        public Body body { get; set; }
    }
}
