/*
 * Override data for an underwriting question, with answers, options, grouped questions, filter
 * conditions and nested child overrides.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class UWQuestionOverride
    {
        public string QuestionName { get; set; }
        public string QuestionText { get; set; }
        public string HelpText { get; set; }
        /// <summary>
        /// None of the lists here has an initializer, so each is null until it is set and must be
        /// checked before iterating.
        /// </summary>
        public IList<UWQuestionValue> AnswerValues { get; set; }
        public IList<string> AnswerOptions { get; set; }
        public string AnswerText { get; set; }
        public string OverrideDefault { get; set; }
        public IList<GroupQuestion> GroupQuestions { get; set; }
        /// <summary>
        /// Refers to this same type, so overrides nest as a tree, like the child questions in
        /// UWQuestionDisplay.
        /// </summary>
        public IList<UWQuestionOverride> ChildQuestions { get; set; }
        public string QuestionType { get; set; }
        public IList<FilterCondition> FilterConditions { get; set; }
        public int DisplayOrder { get; set; }
        public bool Hidden { get; set; }
    }
}
