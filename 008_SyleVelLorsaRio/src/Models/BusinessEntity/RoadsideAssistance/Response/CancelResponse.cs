/*
 * Reports the result of a roadside cancellation with only a success flag and a message list. It
 * offers just the parameterless constructor. The list is created at declaration, so Messages
 * starts empty rather than null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response
{
    public class CancelResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Variables
        private bool _successful;
        private List<string> _messages = new List<string>();
        #endregion Variables

        #region Constructors
        public CancelResponse() : base() { }
        #endregion Constructors

        #region Properties
        public bool Successful { get => _successful; set => Set(ref _successful, value); }
        public List<string> Messages { get => _messages; set => SetDirty(ref _messages, value); }
        #endregion Properties
    }
}
