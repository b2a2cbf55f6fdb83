/*
 * Names the iOS channel that an IosCustomEventRequest is attributed to.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    public class IosUser
    {
        public string ios_channel { get; set; }
    }
}
