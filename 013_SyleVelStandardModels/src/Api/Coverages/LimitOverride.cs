/*
 * Overrides a limit by type, with the display text to find and the text that replaces it.
 */
namespace SyleVel.Standard.Models.Api.Coverages
{
    public class LimitOverride
    {
        public string Type { get; set; }

        public string Limit { get; set; }

        public string DisplayTextToReplace { get; set; }

        public string DisplayTextToDisplay { get; set; }
    }
}
