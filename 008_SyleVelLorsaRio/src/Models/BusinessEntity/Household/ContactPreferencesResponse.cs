/*
 * Holds the change-tracked outcome of a contact-preferences update, exposing a success flag set
 * through the base's Set helper and a message list set through SetDirty; the class implements
 * IBaseResponse.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    public class ContactPreferencesResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        private bool _isSuccessful;

        private List<string> _messages = new List<string>();

        public ContactPreferencesResponse() { }

        public ContactPreferencesResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }


        public bool Successful
        {
            get => _successful;
            set => Set(ref _successful, value);
        }

        /// <summary>
        /// The property is declared nullable, so assigning null is allowed and replaces the empty
        /// list that the field starts with.
        /// </summary>
        public List<string>? Messages
        {
            get => _messages;
            set => SetDirty(ref _messages, value);
        }
    }
}
