/*
 * Wraps a success flag and the array of Channel records returned.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Response
{
    public class ChannelResponse
    {
        public bool ok { get; set; }
        public Channel[] channels { get; set; }
    }
}
