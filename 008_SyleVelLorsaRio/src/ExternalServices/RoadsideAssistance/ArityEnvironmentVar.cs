/*
 * A name and value pair carried in a session response's environment variable array.
 */
namespace SyleVel.LorsaRio.ExternalServices.RoadsideAssistance
{
    public class ArityEnvironmentVar
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
