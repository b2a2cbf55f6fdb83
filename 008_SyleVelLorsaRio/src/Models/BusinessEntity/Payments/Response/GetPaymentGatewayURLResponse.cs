/*
 * Returns a payment gateway session as a change-tracking response: a success flag and messages,
 * plus a confirmation number, payment URL, id, status, tenant id, payment session id and token.
 * Only a parameterless constructor exists, so the tracking flags are whatever ChangeTrackingRoot's
 * default constructor sets. Every string and the flag go through Set with a true third argument;
 * only Messages goes through SetDirty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response
{
    public class GetPaymentGatewayURLResponse : ChangeTrackingRoot, IBaseResponse
    {
        public GetPaymentGatewayURLResponse() : base()
        {
        }

        private bool _successful;
        public bool Successful
        {
            get { return _successful; }
            set { Set(ref _successful, value, true); }
        }

        private List<string> _messages = new List<string>();
        public List<string> Messages
        {
            get
            {
                return _messages;
            }
            set
            {
                SetDirty(ref _messages, value);
            }
        }
        private string _confirmationNumber;
        public string ConfirmationNumber
        {
            get
            {
                return _confirmationNumber;
            }
            set
            {
                Set(ref _confirmationNumber, value, true);
            }
        }

        private string _paymentUrl;
        public string PaymentUrl
        {
            get
            {
                return _paymentUrl;
            }
            set
            {
                Set(ref _paymentUrl, value, true);
            }
        }

        private string _id;
        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                Set(ref _id, value, true);
            }
        }
        /// <summary>
        /// Free text; no enum or check in this class limits which values it can hold.
        /// </summary>
        private string _status;
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                Set(ref _status, value, true);
            }
        }
        private string _tenantId;
        public string TenantId
        {
            get
            {
                return _tenantId;
            }
            set
            {
                Set(ref _tenantId, value, true);
            }
        }
        /// <summary>
        /// Held as a string here, while GetPaymentAuthorizationStatusRequest types PaymentSessionId
        /// as Guid, so moving the value between the two needs a parse.
        /// </summary>
        private string _paymentSessionId;
        public string PaymentSessionId
        {
            get
            {
                return _paymentSessionId;
            }
            set
            {
                Set(ref _paymentSessionId, value, true);
            }
        }
        private string _token;
        public string Token
        {
            get
            {
                return _token;
            }
            set
            {
                Set(ref _token, value, true);
            }
        }


    }
}
