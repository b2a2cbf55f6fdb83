/*
 * One underwriting question prepared for display, holding its text, help, answer values and nested
 * child questions.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class UWQuestionDisplay
    {
        public string AnswerText { get; set; }
        /// <summary>
        /// Both lists start empty, so a question with no answers or children carries empty lists,
        /// not null, unless they are overwritten.
        /// </summary>
        public IList<UWQuestionValue> AnswerValues { get; set; } = new List<UWQuestionValue>();
        /// <summary>
        /// Holds the same type, so questions form a tree of any depth, and code walking it must
        /// recurse through each node.
        /// </summary>
        public IList<UWQuestionDisplay> ChildQuestions { get; set; } = new List<UWQuestionDisplay>();
        public int DisplayOrder { get; set; }
        public string GroupText { get; set; }
        public string HelpText { get; set; }
        public string QuestionName { get; set; }
        public string QuestionText { get; set; }
        public string QuestionType { get; set; }
        public int ReferenceId { get; set; }
        public string ReferenceDescription { get; set; }
        public string ReferenceType { get; set; }
        public bool Hidden { get; set; }
    }
}
