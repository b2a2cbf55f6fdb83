/*
 * Describes one optional coverage for display: its text, tooltip, image and PDF links, checked and
 * hidden flags, and the option chosen from a list of limit pairs. AncillaryProduct extends it with
 * premium data.
 */
using System.Collections.Generic;
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    public class AdditionalCoverage
    {
        public string Description { get; set; }
        public string title { get; set; }
        public string ID { get; set; }
        public bool IsNDOType { get; set; }
        public bool IsChecked { get; set; }
        public string ToolTip { get; set; }
        public bool IsHidden { get; set; }
        public string SelectedOption { get; set; }
        public IEnumerable<KeyValuePair<string, string>> AvailableLimits { get; set; }
        public string ImageURL { get; set; }
        public string PDFURL { get; set; }
    }
}
