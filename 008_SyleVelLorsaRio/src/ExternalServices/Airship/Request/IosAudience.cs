/*
 * Targets an iOS push at one channel, the id held in ios_channel.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    public class IosAudience
    {
        public string ios_channel { get; set; }
    }
}
