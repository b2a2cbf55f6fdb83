/*
 * Result of a company-info lookup with the shared success flag and messages; both constructors
 * create the company details object up front.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class GetCompanyInfoResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        private List<string> _messages = new List<string>();
        private CompanyInfo _companyInfo;
        /// <summary>
        /// Unlike the sibling responses, both constructors assign through the CompanyInfo property,
        /// so the first object already passes through SetDirty during construction.
        /// </summary>
        public GetCompanyInfoResponse()
        {
            this.CompanyInfo = new CompanyInfo();
        }
        /// <summary>
        /// The tracked form gives the nested CompanyInfo the same two flags.
        /// </summary>
        public GetCompanyInfoResponse(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
            this.CompanyInfo = new CompanyInfo(trackChanges, isIgnorePropertyChanged);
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

        public CompanyInfo CompanyInfo 
        { 
            get
            {
                return _companyInfo;
            }
            set
            {
                this.SetDirty(ref _companyInfo, value);
            }
        }
    }
}
