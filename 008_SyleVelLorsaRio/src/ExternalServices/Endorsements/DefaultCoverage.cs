/*
 * Holds one default coverage's code, level and limit as text.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class DefaultCoverage
    {
        public string Code { get; set; }
        public string Level { get; set; }
        public string Limit { get; set; }
    }
}
