/*
 * Holds a change-tracked answer on which automatic-payment actions are allowed: three independent
 * flags for enrolling, updating and removing, plus the success flag and message list. Each flag
 * and the success value pass through the base's Set helper, and the list passes through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household.Response
{
    public class AutoPayEligibilityResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        /// <summary>
        /// All three permission flags start false, so until a producer sets them a caller sees
        /// enroll, update and remove as not allowed. Nothing links the flags, so enroll and remove
        /// can, for example, both be true.
        /// </summary>
        private bool _isEnrollAutoPayAllowed;

        private bool _isUpdateAutoPayAllowed;

        private bool _isRemoveAutoPayAllowed;

        private List<string> _messages = new List<string>();

        public AutoPayEligibilityResponse() { }

        public AutoPayEligibilityResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        public bool Successful
        {
            get => _successful;
            set => Set(ref _successful, value);
        }

        public List<string>? Messages
        {
            get => _messages;
            set => SetDirty(ref _messages, value);
        }

        public bool IsEnrollAutoPayAllowed
        {
            get => _isEnrollAutoPayAllowed;
            set => Set(ref _isEnrollAutoPayAllowed, value);
        }

        public bool IsUpdateAutoPayAllowed
        {
            get => _isUpdateAutoPayAllowed;
            set => Set(ref _isUpdateAutoPayAllowed, value);
        }

        public bool IsRemoveAutoPayAllowed
        {
            get => _isRemoveAutoPayAllowed;
            set => Set(ref _isRemoveAutoPayAllowed, value);
        }
    }
}
