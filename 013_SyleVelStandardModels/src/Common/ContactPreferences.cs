/*
 * Holds a person's contact and delivery preferences as a serializable, change-tracked model. Every
 * property writes through the ChangeTrackingRoot Set helper and passes its own name, so the base
 * class receives each assignment.
 */
using System;

namespace SyleVel.Standard.Models.Common
{
    [Serializable]
    public class ContactPreferences : ChangeTrackingRoot
    {
        #region Fields
        private string _emailOptIn;
        /// <summary>
        /// Stays DateTime.MinValue until it is assigned, which is how an unset consent date appears
        /// to callers.
        /// </summary>
        private DateTime _goPaperlessConsentDate;
        private Standard.Models.Enums.DeliveryMethodEnum _preferredMailBilling;
        private Standard.Models.Enums.DeliveryMethodEnum _preferredMailDocuments;
        private string _outBoundCallOptIn;
        #endregion

        #region Constructors

        public ContactPreferences()
        {
        }
        /// <summary>
        /// Passes both flags straight to the base constructor. The parameterless constructor leaves
        /// the base class on its own defaults.
        /// </summary>
        public ContactPreferences(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// The opt-ins are free-form strings, not booleans, and no value is validated here.
        /// </summary>
        public string EmailOptIn
        {
            get => _emailOptIn;
            set => Set(ref _emailOptIn, value, true, nameof(EmailOptIn));
        }

        public DateTime GoPaperlessConsentDate
        {
            get => _goPaperlessConsentDate;
            set => Set(ref _goPaperlessConsentDate, value, true, nameof(GoPaperlessConsentDate));
        }

        public Standard.Models.Enums.DeliveryMethodEnum PreferredMailBilling
        {
            get => _preferredMailBilling;
            set => Set(ref _preferredMailBilling, value, true, nameof(PreferredMailBilling));
        }

        public Standard.Models.Enums.DeliveryMethodEnum PreferredMailDocuments
        {
            get => _preferredMailDocuments;
            set => Set(ref _preferredMailDocuments, value, true, nameof(PreferredMailDocuments));
        }
        public string OutBoundCallOptIn
        {
            get => _outBoundCallOptIn;
            set => Set(ref _outBoundCallOptIn, value, true, nameof(OutBoundCallOptIn));
        }
        #endregion
    }
}
