/*
 * One answer choice: the shown text and value, its order, and a NextQuestion string.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting
{
    public class UWQuestionValue
    {
        public string DisplayText { get; set; }

        public string DisplayValue { get; set; }

        public int DisplayOrder { get; set; }

        public string NextQuestion { get; set; }
    }
}
