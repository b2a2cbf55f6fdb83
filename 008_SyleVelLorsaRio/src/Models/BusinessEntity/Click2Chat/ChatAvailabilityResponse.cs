/*
 * Describes chat availability: whether an agent is free, whether it is normal business hours, a
 * chat URL and token, an estimated wait, a status, a workgroup, service hours and reasons chat is
 * unavailable, together with Successful and Messages. It carries the same Successful and Messages
 * pair as the other responses but does not declare IBaseResponse. Only Messages is created at
 * construction; ServiceHours and UnavailableReasons stay null until assigned, so readers must
 * check them for null before iterating.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Click2Chat
{
  
    public class ChatAvailabilityResponse : ChangeTrackingRoot
    {
        public ChatAvailabilityResponse() : base() { }

        public ChatAvailabilityResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
        private bool _isAgentAvailable;
        private bool _isNormalBusinessHours;
        private string _click2ChatURL;
        /// <summary>
        /// A string the type passes through untouched; nothing here reads or checks it.
        /// </summary>
        private string _chatToken;
        /// <summary>
        /// Defaults to zero and the code fixes no unit for it, so zero cannot be told apart from a
        /// value that was never set.
        /// </summary>
        private int _estimatedWaitTime;
        private string _status;
        private bool _successful;
        private string _workgroup;
        /// <summary>
        /// Not initialized, unlike Messages, so the ServiceHours property returns null until a list
        /// is assigned.
        /// </summary>
        private List<ServiceHours> _ServiceHours;
        private List<string> _unavailableReasons;
        private List<string> _messages = new List<string>();

        public bool IsAgentAvailable
        {
            get
            {
                return _isAgentAvailable;
            }
            set
            {
                Set(ref _isAgentAvailable, value);
            }
        }
        public bool IsNormalBusinessHours
        {
            get
            {
                return _isNormalBusinessHours;
            }
            set
            {
                Set(ref _isNormalBusinessHours, value);
            }
        }
        public string Click2ChatURL
        {
            get
            {
                return _click2ChatURL;
            }
            set
            {
                Set(ref _click2ChatURL, value);
            }
        }
        public int EstimatedWaitTime
        {
            get
            {
                return _estimatedWaitTime;
            }
            set
            {
                Set(ref _estimatedWaitTime, value);
            }
        }
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                Set(ref _status, value);
            }
        }
        public bool Successful
        {
            get
            {
                return _successful;
            }
            set
            {
                Set(ref _successful, value);
            }
        }
        public List<string> Messages
        {
            get
            {
                return _messages;
            }
            set
            {
                this.SetDirty(ref _messages, value);
            }
        }
        public string Workgroup
        {
            get
            {
                return _workgroup;
            }
            set
            {
                Set(ref _workgroup, value);
            }
        }

        public List<ServiceHours> ServiceHours
        {
            get
            {
                return _ServiceHours;
            }
            set
            {
                // Replacing the list goes through SetDirty, while UnavailableReasons below goes
                // through Set.
                SetDirty(ref _ServiceHours, value);
            }
        }
        public List<string> UnavailableReasons
        {
            get
            {
                return _unavailableReasons;
            }
            set
            {
                Set(ref _unavailableReasons, value);
            }
        }
        public string ChatToken
        {
            get
            {
                return _chatToken;
            }
            set
            {
                Set(ref _chatToken, value);
            }
        }
    }
}
