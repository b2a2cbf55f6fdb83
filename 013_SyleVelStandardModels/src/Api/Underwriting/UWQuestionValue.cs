/*
 * One answer choice for an underwriting question: display text and value, a DisplayOrder number,
 * and a NextQuestion string.
 */
namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class UWQuestionValue
    {
        public string DisplayText { get; set; }

        public string DisplayValue { get; set; }

        public int DisplayOrder { get; set; }

        public string NextQuestion { get; set; }
    }
}
