/*
 * Holds one note on a policy: when it was entered and dated, by which employee, its type and text,
 * whether it is a call log, and the policy, note and quote IDs it belongs to. Every property reads
 * its field and writes through the inherited Set helper. All fields start null.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class PolicyNoteInfo: ChangeTrackingRoot
    {
        #region Fields
        /// <summary>
        /// EnteredDate and NoteDate are separate values, and no ordering between them is checked
        /// here.
        /// </summary>
        private DateTime? _enteredDate;

        private int? _employeeNumber;

        /// <summary>
        /// Nullable, so a note whose call-log status was never set reads null rather than false.
        /// </summary>
        private bool? _isCallLog;

        private string _note;

        private DateTime? _noteDate;

        private string _noteType;

        private int? _policyId;   

        private int? _policyNoteId;

        /// <summary>
        /// Sits beside PolicyId. Either may be null, and this class does not require one of them to
        /// be set.
        /// </summary>
        private int? _quoteNumber;

        #endregion

        #region Constructors        
        public PolicyNoteInfo() { }

        public PolicyNoteInfo(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        #endregion

        #region Properties

        public DateTime? EnteredDate
        {
            get => _enteredDate;
            set => Set(ref _enteredDate, value);
        }

        public int? EmployeeNumber
        {
            get => _employeeNumber;
            set => Set(ref _employeeNumber, value);
        }

        public bool? IsCallLog
        {
            get => _isCallLog;
            set => Set(ref _isCallLog, value);
        }

        public string Note
        {
            get => _note;
            set => Set(ref _note, value);
        }


        public DateTime? NoteDate
        {
            get => _noteDate;
            set => Set(ref _noteDate, value);
        }

        public string NoteType
        {
            get => _noteType;
            set => Set(ref _noteType, value);
        }

        public int? PolicyId
        {
            get => _policyId;
            set => Set(ref _policyId, value);
        }
       

        public int? PolicyNoteId
        {
            get => _policyNoteId;
            set => Set(ref _policyNoteId, value);
        }
        public int? QuoteNumber
        {
            get => _quoteNumber;
            set => Set(ref _quoteNumber, value);
        }


        #endregion
    }

   

   
    
}
