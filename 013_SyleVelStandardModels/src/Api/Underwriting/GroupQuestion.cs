/*
 * Groups a question's name, text and answer with the filter conditions that apply to it, used
 * inside question overrides.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class GroupQuestion
    {
        public string QuestionName { get; set; }
        public string QuestionText { get; set; }
        public string AnswerText { get; set; }
        public IList<FilterCondition> FilterConditions { get; set; }
    }
}
