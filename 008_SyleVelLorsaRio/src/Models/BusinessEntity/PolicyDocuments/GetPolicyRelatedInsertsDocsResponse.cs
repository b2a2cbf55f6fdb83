using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments
{
    /// <summary>
    /// This class is used as business entity in Web service which used to hold properties of GetPolicyRelatedInsertsDocsResponse
    /// </summary>
    public class GetPolicyRelatedInsertsDocsResponse : ChangeTrackingRoot, IBaseResponse
    {
        /// <summary>
        /// Same Successful and Messages pair as the other responses, which lets them be handled
        /// through IBaseResponse.
        /// </summary>
        private bool _successful;
        private List<string> _messages = new List<string>();
        /// <summary>
        /// Starts empty, so a response with no inserts returns an empty list rather than null.
        /// </summary>
        private List<PolicyDocsInfo> _policyRelatedInsertsInfo = new List<PolicyDocsInfo>();

        public GetPolicyRelatedInsertsDocsResponse() { }

        public GetPolicyRelatedInsertsDocsResponse(bool trackChanges, bool isIgnorePropertyChanged)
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
        /// This property is used to hold value of PolicyRelatedInserts Info
        /// </summary>
        public List<PolicyDocsInfo> PolicyRelatedInsertsInfo
        {
            get { return _policyRelatedInsertsInfo; }
            set
            {
                // Replacing the list goes through SetDirty, but adding to or removing from the
                // existing list does not pass through this setter.
                SetDirty(ref _policyRelatedInsertsInfo, value);
            }
        }
    }
}
