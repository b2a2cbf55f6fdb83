/*
 * Holds one underwriting question together with its answer as a change-tracked model. It keeps the
 * question's id, name, text and type, the answer in boolean, numeric and text form, a secondary
 * question and answer, and the reference and unit it applies to. Scalar properties are set through
 * the inherited Set helper. The keyed collection of UnderwritingChildAnswer objects is replaced
 * only through SetDirty, and changes made inside that collection go through neither helper.
 */
using Newtonsoft.Json;
using SyleVel.Extensions;
using System;
using System.Collections.Generic;
using System.Data.Common;
using SyleVel.Standard.Models.VendorData;

namespace SyleVel.Standard.Models.Underwriting
{
    [Serializable]
    public class UnderwritingAnswer : ChangeTrackingRoot
    {
        #region Property Members
        /// <summary>
        /// All three answer forms are held at once. Nothing here uses QuestionType to choose among
        /// them, so a reader has to know which form applies.
        /// </summary>
        bool _answerBoolean;
        int _answerRadio;
        string _answerText;
        DateTime _dateEntered;
        int _id;
        string _question;
        int _questionId;
        string _questionName;
        string _questionType;
        string _referenceDescription;
        int _referenceId;
        string _referenceType;
        string _secondaryQuestion;
        string _secondaryListType;
        string _secondaryAnswerText;
        /// <summary>
        /// The display order is only stored. Nothing here sorts answers by it.
        /// </summary>
        int _uIDisplayOrder;
        int _unitNumber;
        string _unitType;
        string _unitName;
        int _quoteNum;

        /// <summary>
        /// The collection starts as an empty dictionary, so a freshly built answer exposes an empty
        /// collection rather than null. The key format is not set here and is whatever callers use.
        /// </summary>
        Dictionary<string, UnderwritingChildAnswer> m_underwritingChildAnswers = new Dictionary<string, UnderwritingChildAnswer>();
        #endregion Property Members

        #region Constructors
        public UnderwritingAnswer() : base()
        {
        }

        public UnderwritingAnswer(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }
        #endregion Constructors

        #region Properties
        public bool AnswerBoolean
        {
            get { return _answerBoolean; }
            set => Set(ref _answerBoolean, value, true, nameof(AnswerBoolean));
        }

        public int AnswerRadio
        {
            get { return _answerRadio; }
            set => Set(ref _answerRadio, value, true, nameof(AnswerRadio));
        }

        public string AnswerText
        {
            get { return _answerText; }
            set => Set(ref _answerText, value, true, nameof(AnswerText));
        }

        public DateTime DateEntered
        {
            get { return _dateEntered; }
            set => Set(ref _dateEntered, value, true, nameof(DateEntered));
        }

        public int Id
        {
            get { return _id; }
            set => Set(ref _id, value, true, nameof(Id));
        }

        public string Question
        {
            get { return _question; }
            set => Set(ref _question, value, true, nameof(Question));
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

        /// <summary>
        /// Child answers carry their own QuoteNum and QuestionName. Nothing here keeps them equal
        /// to the parent's values.
        /// </summary>
        public int QuoteNum
        {
            get { return _quoteNum; }
            set => Set(ref _quoteNum, value, true, nameof(QuoteNum));
        }

        public string ReferenceDescription
        {
            get { return _referenceDescription; }
            set => Set(ref _referenceDescription, value, true, nameof(ReferenceDescription));
        }

        public int ReferenceId
        {
            get { return _referenceId; }
            set => Set(ref _referenceId, value, true, nameof(ReferenceId));
        }

        public string ReferenceType
        {
            get { return _referenceType; }
            set => Set(ref _referenceType, value, true, nameof(ReferenceType));
        }

        public string SecondaryQuestion
        {
            get { return _secondaryQuestion; }
            set => Set(ref _secondaryQuestion, value, true, nameof(SecondaryQuestion));
        }

        public string SecondaryListType
        {
            get { return _secondaryListType; }
            set => Set(ref _secondaryListType, value, true, nameof(SecondaryListType));
        }

        public string SecondaryAnswerText
        {
            get { return _secondaryAnswerText; }
            set => Set(ref _secondaryAnswerText, value, true, nameof(SecondaryAnswerText));
        }

        public int UIDisplayOrder
        {
            get { return _uIDisplayOrder; }
            set => Set(ref _uIDisplayOrder, value, true, nameof(UIDisplayOrder));
        }

        public Dictionary<string, UnderwritingChildAnswer> UnderwritingChildAnswers
        {
            // The getter returns the live dictionary, not a copy.
            get { return m_underwritingChildAnswers; }
            // Unlike every other setter, this calls SetDirty, which takes no boolean argument. It
            // runs only when the whole dictionary is replaced, so adding, removing or editing
            // entries through the getter never reaches it.
            set => SetDirty(ref m_underwritingChildAnswers, value, nameof(UnderwritingChildAnswers));
        }

        public string UnitName
        {
            get { return _unitName; }
            set => Set(ref _unitName, value, true, nameof(UnitName));
        }

        public int UnitNumber
        {
            get { return _unitNumber; }
            set => Set(ref _unitNumber, value, true, nameof(UnitNumber));
        }

        public string UnitType
        {
            get { return _unitType; }
            set => Set(ref _unitType, value, true, nameof(UnitType));
        }

        #endregion Properties
    }
}
