/*
 * Session response holding a session identifier and its environment variable name and value pairs.
 */
namespace SyleVel.LorsaRio.ExternalServices.RoadsideAssistance
{
    public class AritySessionResponse
    {
        public string SessionId { get; set; }

        public ArityEnvironmentVar[] EnvironmentVars { get; set; }
    }
}
