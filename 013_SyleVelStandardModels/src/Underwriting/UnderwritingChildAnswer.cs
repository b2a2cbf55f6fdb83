/*
 * Holds one answer to a question that depends on a parent question, as a change-tracked model. It
 * stores the answer text, the parent's text and id, and this question's own id, name, type, text
 * and quote number, each set through the inherited Set helper with its property name.
 * UnderwritingAnswer keeps these objects in its keyed child collection.
 */
using System;
using System.Data.Common;

namespace SyleVel.Standard.Models.Underwriting
{
    [Serializable]
    public class UnderwritingChildAnswer : ChangeTrackingRoot
    {
        #region Property Members
        /// <summary>
        /// Text is the only answer form here, unlike the boolean, numeric and text forms on
        /// UnderwritingAnswer.
        /// </summary>
        string _answerText;
        /// <summary>
        /// The parent's text and id are copies. Nothing links them to an actual UnderwritingAnswer,
        /// so they stay consistent only if the code that fills them keeps them so.
        /// </summary>
        string _parentQuestion;
        int _parentQuestionId;
        int _questionId;
        string _questionName;
        string _questionType;
        string _questionText;
        int _quoteNum;
        #endregion Property Members

        #region Constructors
        public UnderwritingChildAnswer() : base()
        {
        }

        public UnderwritingChildAnswer(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }
        #endregion Constructors

        #region Properties
        public string AnswerText
        {
            get { return _answerText; }
            set => Set(ref _answerText, value, true, nameof(AnswerText));
        }

        public string ParentQuestion
        {
            get { return _parentQuestion; }
            set => Set(ref _parentQuestion, value, true, nameof(ParentQuestion));
        }

        public int ParentQuestionId
        {
            get { return _parentQuestionId; }
            set => Set(ref _parentQuestionId, value, true, nameof(ParentQuestionId));
        }

        public int QuestionId
        {
            get { return _questionId; }
            set => Set(ref _questionId, value, true, nameof(QuestionId));
        }

        public string QuestionName
        {
            get { return _questionName; }
            set => Set(ref _questionName, value, true, nameof(QuestionName));
        }

        public string QuestionType
        {
            get { return _questionType; }
            set => Set(ref _questionType, value, true, nameof(QuestionType));
        }

        public string QuestionText
        {
            get { return _questionText; }
            set => Set(ref _questionText, value, true, nameof(QuestionText));
        }

        public int QuoteNum
        {
            get { return _quoteNum; }
            set => Set(ref _quoteNum, value, true, nameof(QuoteNum));
        }

        #endregion Properties
    }
}
