/*
 * Carries the result of a brand lookup: the Successful flag and Messages list shared by the
 * responses here, plus the Brand string. Messages starts as an empty list, so callers can add to
 * it without a null check unless the setter has been given null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response
{
    public class AppBrandResponse : ChangeTrackingRoot, IBaseResponse
    {
        public AppBrandResponse() : base() { }

        public AppBrandResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        private bool _successful;
        private string _brand;
        private List<string> _messages = new List<string>();

        public bool Successful
        {
            get
            {
                return _successful;
            }
            set
            {
                Set(ref _successful, value);
            }
        }

        public List<string> Messages
        {
            get
            {
                return _messages;
            }
            set
            {
                // Replacing the list goes through SetDirty, whereas the scalar properties use Set.
                SetDirty(ref _messages, value);
            }
        }

        public string Brand
        {
            get
            {
                return _brand;
            }
            set
            {
                Set(ref _brand, value);
            }
        }
    }
}
