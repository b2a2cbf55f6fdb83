/*
 * Holds the result of applying a payment: a success flag, messages and a confirmation number, each
 * kept in a backing field and assigned through ChangeTrackingRoot's Set or SetDirty helpers.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    public class ApplyPaymentResponse : ChangeTrackingRoot, IBaseResponse
    {
        public ApplyPaymentResponse()
        {

        }

        private bool _successful;

        public bool Successful 
        { 
            get => _successful;
            set => Set(ref _successful, value);
        }

        /// <summary>
        /// Starts as an empty list, so Messages is only null when a caller assigns null.
        /// </summary>
        private List<string> _messages = new List<string>();
        public List<string> Messages
        {
            get => _messages;
            set => SetDirty(ref _messages, value);
        }
        
        private string _confirmationNumber;
        public string ConfirmationNumber
        {
            get => _confirmationNumber;
            set => Set(ref _confirmationNumber, value);
        }
    }
}
