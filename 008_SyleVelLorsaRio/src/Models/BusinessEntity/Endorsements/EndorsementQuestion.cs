/*
 * Models an endorsement question with display text, a type, unit data and an answer. It can have a
 * fixed list of answer options and nested follow-up questions, which together form a tree.
 * HasAnswer is derived from the Answer text and is not serialized.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementQuestion
    {
        #region Questions
        [JsonProperty]
        public String Key { get; set; }

        [JsonProperty]
        public String Name { get; set; }

        [JsonProperty]
        public Int32 Ordinal { get; set; }

        [JsonProperty]
        public String Type { get; set; }

        [JsonProperty]
        public String UnitCode { get; set; }

        [JsonProperty]
        public Int32 UnitNumber { get; set; }

        [JsonProperty]
        public String Text { get; set; }

        [JsonProperty]
        public String ToolTip { get; set; }

        public Boolean HasAnswer
        {
            get
            {
                // Answer defaults to an empty string, so a new question reports false until a
                // non-empty answer is set.
                return !String.IsNullOrEmpty(Answer);
            }
        }

        [JsonProperty]
        public String Answer { get; set; }

        [JsonProperty]
        public AnswerOptionCollection AnswerOptions { get; private set; }

        [JsonProperty]
        public QuestionAttributesFlag Attributes { get; protected set; }

        [JsonProperty]
        public EndorsementQuestionCollection SubsequentQuestions { get; set; }
        #endregion Questions

        /// <summary>
        /// Sets only the scalar defaults. The option and follow-up lists are created by the public
        /// constructor.
        /// </summary>
        private EndorsementQuestion()
        {
            Key = String.Empty;
            Answer = String.Empty;
            Attributes = QuestionAttributesFlag.None;
        }//End of Constructor

        /// <summary>
        /// Runs the private defaults first, then turns a null key into an empty string and creates
        /// empty option and follow-up lists.
        /// </summary>
        public EndorsementQuestion(String key)
            : this()
        {
            Key = key ?? String.Empty;
            SubsequentQuestions = new EndorsementQuestionCollection();
            AnswerOptions = new AnswerOptionCollection();
            Attributes = QuestionAttributesFlag.None;
        }

        #region Nested Types
        [JsonObject]
        public class AnswerOption
        {
            #region Properties
            [JsonProperty]
            public String Key { get; private set; }

            [JsonProperty]
            public String Text { get; set; }
            #endregion Properties

            private AnswerOption()
            {
                Key = String.Empty;
                Text = String.Empty;
            }//End of Constructor

            /// <summary>
            /// Unlike the question's own key, an option key must be non-blank, or the constructor
            /// throws.
            /// </summary>
            public AnswerOption(String key)
            {
                if (String.IsNullOrWhiteSpace(key))
                {
                    throw new ArgumentNullException("key");
                }
                Key = key;
                Text = String.Empty;
            }
        }//End of Class AnswerOption

        [JsonArray]
        public class AnswerOptionCollection : Collection<EndorsementQuestion.AnswerOption>
        {
            public AnswerOptionCollection()
            { }

            /// <summary>
            /// Collection&lt;T&gt; wraps the given list without copying it. Changes made through
            /// either reference show in both.
            /// </summary>
            public AnswerOptionCollection(IList<EndorsementQuestion.AnswerOption> collection)
                : base(collection)
            { }

            /// <summary>
            /// Appends through Items directly, so the items do not pass through InsertItem.
            /// </summary>
            public void AddRange(IEnumerable<EndorsementQuestion.AnswerOption> collection)
            {
                foreach (var element in collection)
                {
                    Items.Add(element);
                }
            }
        }//End of Class AnswerOptionCollection
        #endregion Nested Types
    }//End of Class EndorsementQuestion

    [JsonArray]
    public class EndorsementQuestionCollection : Collection<EndorsementQuestion>
    {
        /// <summary>
        /// Uses Add, so each question passes through InsertItem in order.
        /// </summary>
        public void AddRange(IEnumerable<EndorsementQuestion> collection)
        {
            foreach (var element in collection)
            {
                Add(element);
            }
        }
    }//End of Class EndorsementQuestionCollection
}
