/*
 * Models one email address with its type, priority, active flag and identifiers as a serializable,
 * change-tracked object. The six field-backed properties write through the base Set helper under
 * their own names. ContactLevel and ContactReferenceId are plain auto-properties that skip that
 * helper.
 */
using System;

namespace SyleVel.Standard.Models.Common
{
    [Serializable]
    public class EmailInfo : ChangeTrackingRoot
    {
        #region Fields
        private string _emailAddress;
        private int _emailId;
        private Standard.Models.Enums.EmailTypeEnum _emailType;
        private bool _isActive;
        private int _priority;
        /// <summary>
        /// Unlike PersonId on the Person-derived models, this Guid is not generated here and keeps
        /// the default Guid value until it is assigned.
        /// </summary>
        private Guid _emailAddressId;
        #endregion

        #region Constructors
        public EmailInfo()
        {
        }

        /// <summary>
        /// Forwards the tracking and ignore flags to ChangeTrackingRoot. The parameterless
        /// constructor relies on the base defaults instead.
        /// </summary>
        public EmailInfo(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        #endregion

        #region Properties
        public string EmailAddress
        {
            get => _emailAddress;
            set => Set(ref _emailAddress, value, true, nameof(EmailAddress));
        }

        public Guid EmailAddressId
        {
            get => _emailAddressId;
            set => Set(ref _emailAddressId, value, true, nameof(EmailAddressId));
        }

        public int EmailId
        {
            get => _emailId;
            set => Set(ref _emailId, value, true, nameof(EmailId));
        }

        public Standard.Models.Enums.EmailTypeEnum EmailType
        {
            get => _emailType;
            set => Set(ref _emailType, value, true, nameof(EmailType));
        }

        public bool IsActive
        {
            get => _isActive;
            set => Set(ref _isActive, value, true, nameof(IsActive));
        }

        public int Priority
        {
            get => _priority;
            set => Set(ref _priority, value, true, nameof(Priority));
        }

        /// <summary>
        /// Assignments to these two properties bypass Set, unlike the properties above.
        /// </summary>
        public Standard.Models.Enums.ContactLevelEnum ContactLevel { get; set; }
        public int ContactReferenceId { get; set; }
        #endregion
    }
}
