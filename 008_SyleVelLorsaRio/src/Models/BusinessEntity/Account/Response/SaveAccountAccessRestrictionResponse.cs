/*
 * Result of saving an access restriction, with a success flag stored through Set and a messages
 * list through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account.Response
{
    public class SaveAccountAccessRestrictionResponse : ChangeTrackingRoot, IBaseResponse
    {
        bool _successful;
        /// <summary>
        /// Starts empty so Messages is not null on a new response; items added to it do not pass
        /// through the setter.
        /// </summary>
        List<string> _messages = new List<string>();

        public SaveAccountAccessRestrictionResponse() : base()
        {
        }

        public SaveAccountAccessRestrictionResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }
        public bool Successful
        {
            get
            {
                return _successful;
            }
            set
            {
                Set(ref _successful, value, true, "Successful");
            }
        }
        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value, "Messages"); }
        }
    }
}
