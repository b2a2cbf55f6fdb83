/*
 * Records a saved underwriting answer for a quote, tied to a question and a unit. It has boolean,
 * radio and text answer slots, a secondary question and answer, and child answers.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting
{
    public class UnderwritingAnswer
    {
        public bool AnswerBoolean { get; set; }

        public int AnswerRadio { get; set; }

        public string AnswerText { get; set; }

        public DateTime DateEntered { get; set; }

        public int Id { get; set; }

        public string Question { get; set; }

        public int QuestionId { get; set; }

        public string QuestionName { get; set; }

        public string QuestionType { get; set; }

        public int QuoteNum { get; set; }

        public string ReferenceDescription { get; set; }

        public int ReferenceId { get; set; }

        public string ReferenceType { get; set; }

        public string SecondaryQuestion { get; set; }

        public string SecondaryListType { get; set; }

        public string SecondaryAnswerText { get; set; }

        public int UIDisplayOrder { get; set; }

        /// <summary>
        /// Keyed by string and null until assigned, unlike the lists in UWQuestionDisplay, which
        /// start empty.
        /// </summary>
        public Dictionary<string, UnderwritingChildAnswer> UnderwritingChildAnswers { get; set; }

        public string UnitName { get; set; }

        public int UnitNumber { get; set; }

        public string UnitType { get; set; }
    }
}
