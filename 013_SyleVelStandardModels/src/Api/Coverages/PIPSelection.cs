/*
 * Pairs a parent option with a parent value.
 */
namespace SyleVel.Standard.Models.Api.Coverages
{
    public class PIPSelection
    {
        public string ParentOption { get; set; }

        public string ParentValue { get; set; }
    }
}
