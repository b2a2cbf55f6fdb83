/*
 * Wraps a quote result: a success flag, message and error lists, and a value. The value nests
 * PersonalLineQuote and then SubData, which holds the quote number and the insured's names, birth
 * date, email, phones, governing state and zip. Reaching a field means checking Value,
 * PersonalLineQuote and SubData for null in turn.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.QuoteManagement
{
    public class QuoteManagementResponse
    {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
        public List<string> Errors { get; set; }
        public QuoteManagementResponseValue Value { get; set; }
    }
    public class QuoteManagementResponseValue
    {
        public PersonalLineQuote PersonalLineQuote { get; set; }
    }

    public class PersonalLineQuote
    {
        public SubData SubData { get; set; }
    }

    /// <summary>
    /// This SubData belongs to the QuoteManagement namespace. It is distinct from the SubData in
    /// the shallow-load namespace and from SubDataInfo.
    /// </summary>
    public class SubData
    {
        public int? QuoteNum { get; set; }
        public string InsFirstName { get; set; }
        public string InsMiddleName { get; set; }
        public string InsLastName { get; set; }
        public System.DateTime? InsDOB { get; set; }
        public string InsEmail { get; set; }
        public string InsContactPhone { get; set; }
        public string InsHomePhone { get; set; }
        public string InsWorkPhone { get; set; }
        public string GovState { get; set; }
        public string InsZip { get; set; }
    }
}
