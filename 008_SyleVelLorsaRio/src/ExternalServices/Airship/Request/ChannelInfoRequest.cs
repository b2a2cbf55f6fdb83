/*
 * Carries a single ChannelId string, with no JSON name mapping applied.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    public class ChannelInfoRequest
    {
        public string ChannelId { get; set; }
    }
}
