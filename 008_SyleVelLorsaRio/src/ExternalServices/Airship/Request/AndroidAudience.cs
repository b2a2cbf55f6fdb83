/*
 * Targets an Android push at one channel, the id held in android_channel.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    public class AndroidAudience
    {
        public string android_channel { get; set; }
    }
}
