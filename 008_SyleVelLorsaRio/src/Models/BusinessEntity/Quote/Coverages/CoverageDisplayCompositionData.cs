namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    /// <summary>
    /// Display settings for a coverage.
    /// </summary>
    public class CoverageDisplayCompositionData
    {
        /// <summary>
        /// Indicates whether the coverage should be shown.
        /// </summary>
        public bool IsVisible { get; set; }

        public string ControlType { get; set; }
        public bool IsRVOnly { get; set; }
    }
}
