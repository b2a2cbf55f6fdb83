/*
 * Pairs a system value with its selected value.
 */
namespace SyleVel.Standard.Models.Api.Coverages
{
    public class Mappings
    {
        public string SystemValue { get; set; }
        public string SelectedValue { get; set; }
    }
}
