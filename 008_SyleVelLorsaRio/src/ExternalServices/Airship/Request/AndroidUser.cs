/*
 * Names the Android channel that an AndroidCustomEventRequest is attributed to.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    public class AndroidUser
    {
        public string android_channel { get; set; }
    }
}
