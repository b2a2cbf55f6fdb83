/*
 * Describes one optional feature in the billing response, with its checked state, chosen option,
 * nested limit lists, AddOnChangeEvent flag and image and PDF links.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate
{
    public class EnhancedFeature
    {
        public string Description { get; set; }

        public string ID { get; set; }

        public bool IsNDOType { get; set; }

        public bool IsChecked { get; set; }

        public bool AddOnChangeEvent { get; set; }

        public string SelectedOption { get; set; }

        public IEnumerable<List<KeyValuePair<string, string>>> AvailableLimits { get; set; }

        public string ImageURL { get; set; }

        public string PDFURL { get; set; }
    }
}
