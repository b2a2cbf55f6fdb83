/*
 * Records an answer to a follow-up question and points to its parent by ParentQuestionId and
 * ParentQuestion. UnderwritingAnswer holds these in a dictionary.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting
{
    public class UnderwritingChildAnswer
    {
        public string AnswerText { get; set; }

        public string ParentQuestion { get; set; }

        public int ParentQuestionId { get; set; }

        public int QuestionId { get; set; }

        public string QuestionName { get; set; }

        public string QuestionType { get; set; }

        public string QuestionText { get; set; }

        public int QuoteNum { get; set; }
    }
}
