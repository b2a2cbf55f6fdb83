/*
 * Request that names a single State for an out-of-state risk lookup.
 */
namespace SyleVel.Standard.Models.Api.OutOfStateRisk
{
    public class OutOfStateRiskApiRequest
    {
        public string State { get; set; }
    }
}
