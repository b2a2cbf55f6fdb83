/*
 * Carries the result of a policy summary document lookup: a success flag, messages and a list of
 * PolicyDocsInfo entries. The flag is stored through Set and both lists through SetDirty,
 * inherited from ChangeTrackingRoot, and the two-flag constructor hands its arguments straight to
 * that base.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments.Response
{
    public class GetPolicySummaryDocsResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        private List<string> _messages = new List<string>();
        /// <summary>
        /// Starts empty rather than null; calling Add on the returned list changes it without
        /// SetDirty, which runs only when the whole list is replaced.
        /// </summary>
        private List<PolicyDocsInfo> _policyDocsInfo = new List<PolicyDocsInfo>();

        public GetPolicySummaryDocsResponse() { }

        public GetPolicySummaryDocsResponse(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged) { }

        /// <summary>
        /// Responce status (successful/unsuccessful)
        /// </summary>
        public bool Successful
        {
            get { return _successful; }
            set
            {
                Set(ref _successful, value);
            }
        }

        /// <summary>
        /// Messages
        /// </summary>
        public List<string> Messages
        {
            get { return _messages; }
            set
            {
                SetDirty(ref _messages, value);
            }
        }

        /// <summary>
        /// This property is used to hold value of PolicyDocsInfo
        /// </summary>
        public List<PolicyDocsInfo> PolicyDocsInfo
        {
            get { return _policyDocsInfo; }
            set
            {
                SetDirty(ref _policyDocsInfo, value);
            }
        }
    }
}
