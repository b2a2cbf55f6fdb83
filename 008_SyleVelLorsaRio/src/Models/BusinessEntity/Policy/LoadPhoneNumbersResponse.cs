/*
 * Result of loading a policy's phone numbers, holding the success flag, messages and the number
 * list, with the flag written through Set and both lists through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class LoadPhoneNumbersResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        private List<string> _messages = new List<string>();
        /// <summary>
        /// Starts as an empty list, so a response with no numbers enumerates cleanly instead of
        /// yielding null; replacing the whole list goes through SetDirty.
        /// </summary>
        private List<PhoneNumber> _phoneNumbers = new List<PhoneNumber>();
        public LoadPhoneNumbersResponse() { }
        public LoadPhoneNumbersResponse(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }
        public bool Successful
        {
            get { return _successful; }
            set { this.Set(ref _successful, value); }
        }

        public List<string> Messages
        {
            get { return _messages; }
            set { this.SetDirty(ref _messages, value); }
        }

        public List<PhoneNumber> PhoneNumbers
        {
            get
            {
                return _phoneNumbers;
            }
            set
            {
                this.SetDirty(ref _phoneNumbers, value);
            }
        }
    }
}
