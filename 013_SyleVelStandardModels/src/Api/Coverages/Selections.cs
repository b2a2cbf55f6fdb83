/*
 * Pairs a trigger value with a selected limit.
 */
namespace SyleVel.Standard.Models.Api.Coverages
{
    public class Selections
    {
        public string TriggerValue { get; set; }
        public string SelectedLimit { get; set; }
    }
}
