/*
 * Pairs a coverage code with its default limit string.
 */
namespace SyleVel.Standard.Models.Api.Coverages
{
    public class DefaultLimit
    {
        public string CoverageCode { get; set; }

        public string Limit { get; set; }
    }
}
