/*
 * Holds the result of cancelling payments, with only a success flag set through Set and a message
 * list set through SetDirty, which starts empty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    public class CancelPaymentsResponse : ChangeTrackingRoot, IBaseResponse
    {
        public CancelPaymentsResponse()
        {
        }
        private bool _successful;

        public bool Successful { 
            get => _successful;
            set => Set(ref _successful, value);
        }
        private List<string> _messages = new List<string>();
        public List<string> Messages
        {
            get => _messages;
            set => SetDirty(ref _messages, value);
        }

       

    }
}
