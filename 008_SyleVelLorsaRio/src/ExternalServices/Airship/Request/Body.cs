/*
 * Holds an event name and its Properties, shared by the Android and iOS custom event requests.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    public class Body
    {
        public string name { get; set; }
        public Properties properties { get; set; }
    }
}
