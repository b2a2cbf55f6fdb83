/*
 * Describes one underwriting question for display as a tree. Each question holds its answer
 * choices and child questions, both starting as empty lists, and DataAnnotations mark the text and
 * type members that must be present.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting
{
    public class UWQuestionDisplay
    {
        public IList<UWQuestionValue> AnswerValues { get; set; } = new List<UWQuestionValue>();

        [Required]
        public string AnswerText { get; set; }

        /// <summary>
        /// Recursive, so question nesting has no fixed depth.
        /// </summary>
        public IList<UWQuestionDisplay> ChildQuestions { get; set; } = new List<UWQuestionDisplay>();

        public int DisplayOrder { get; set; }

        public string GroupText { get; set; }

        public string HelpText { get; set; }

        [Required]
        public string QuestionName { get; set; }

        [Required]
        public string QuestionText { get; set; }

        [Required]
        public string QuestionType { get; set; }

        public int ReferenceId { get; set; }

        public string ReferenceDescription { get; set; }

        [Required]
        public string ReferenceType { get; set; }

        public bool Hidden { get; set; }
    }
}
