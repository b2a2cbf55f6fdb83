/*
 * Holds one policy term: effective and expiration dates, policy ID, suffix, agent group and a
 * PolicyTerm enum value. The properties write through the inherited Set helper.
 */
using SyleVel.LorsaRio.Models.Enums;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class PolicyTermInfo : ChangeTrackingRoot
    {
        #region Fields
        private DateTime? _expirationDate;

        private DateTime? _effectiveDate;

        /// <summary>
        /// PolicyId and AgentGroup are plain int, so an unset value reads 0 rather than null.
        /// </summary>
        private int _policyId;

        private string _policySuffix;

        private int _agentGroup;

        /// <summary>
        /// This backing field is public, so direct writes to it skip the Set call in the PolicyTerm
        /// property; only writes through the property go through the base helper.
        /// </summary>
        public PolicyTerm _policyTerm;
        #endregion


        #region Constructors        
        public PolicyTermInfo() { }

        public PolicyTermInfo(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
        #endregion

        #region Properties
        public DateTime? ExpirationDate
        {
            get => _expirationDate;
            set => Set(ref _expirationDate, value);
        }

        public DateTime? EffectiveDate
        {
            get => _effectiveDate;
            set => Set(ref _effectiveDate, value);
        }

        public int PolicyId
        {
            get => _policyId;
            set => Set(ref _policyId, value);
        }

        public string PolicySuffix
        {
            get => _policySuffix;
            set => Set(ref _policySuffix, value);
        }

        public int AgentGroup
        {
            get => _agentGroup;
            set => Set(ref _agentGroup, value);
        }

        public PolicyTerm PolicyTerm
        {
            get => _policyTerm;
            set => Set(ref _policyTerm, value);
        }


        #endregion


    }
}
