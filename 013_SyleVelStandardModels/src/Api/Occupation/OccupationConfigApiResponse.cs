/*
 * Response with a single flag, IsLeadForm, for an occupation's configuration.
 */
namespace SyleVel.Standard.Models.Api.Occupation
{
    public class OccupationConfigApiResponse
    {
        public bool IsLeadForm { get; set; }
    }
}
