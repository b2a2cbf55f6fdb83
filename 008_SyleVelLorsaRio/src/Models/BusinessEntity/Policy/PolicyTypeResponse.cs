/*
 * Result describing a policy's type together with its plan code, sub-product and rate manual, plus
 * the shared success flag and messages. Every member except Messages is written through Set. The
 * string members start null, PolicyType starts at the enum's zero value and RateManual at 0 until
 * assigned.
 */
using SyleVel.LorsaRio.Models.Enums;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class PolicyTypeResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        private List<string> _messages = new List<string>();
        private PolicyTypeEnum _policyType;

        public PolicyTypeResponse() { }
        public PolicyTypeResponse(bool trackChanges, bool isIgnorePropertyChanged)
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

        public PolicyTypeEnum PolicyType
        {
            get { return _policyType; }
            set { this.Set(ref _policyType, value); }
        }

        /// <summary>
        /// These later fields sit beside their properties rather than at the top of the class, but
        /// they work the same way as the earlier ones.
        /// </summary>
        private string _planCode;
        public string PlanCode
        {
            get { return _planCode; }
            set { this.Set(ref _planCode, value); }
        }

        private string _subProduct;
        public string SubProduct
        {
            get { return _subProduct; }
            set { this.Set(ref _subProduct, value); }
        }

        private int _rateManual;
        public int RateManual
        {
            get { return _rateManual; }
            set { this.Set(ref _rateManual, value); }
        }
    }
}
