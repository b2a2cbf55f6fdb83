/*
 * Page metadata: a PageInfoApiResponse names a page and lists one FieldDetail per field, each with
 * a label, help text and a string-to-string Options map.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.PageInfo
{
    public class FieldDetail
    {
        public string FieldName { get; set; }

        public string Label { get; set; }

        public string HelpText { get; set; }

        public IDictionary<string, string> Options { get; set; }
    }

    public class PageInfoApiResponse
    {
        public string PageName { get; set; }

        public IList<FieldDetail> FieldDetails { get; set; }
    }
}
