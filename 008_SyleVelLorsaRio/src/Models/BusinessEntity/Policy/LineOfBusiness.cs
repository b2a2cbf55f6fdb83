/*
 * Describes one line of business with its payment plan, product version, premium figures and the
 * members under it. Cost and TermPremium are kept as strings, so any arithmetic needs parsing by
 * the caller. Scalar properties write through Set, while Members writes through SetDirty; both
 * helpers come from ChangeTrackingRoot.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class LineOfBusiness : ChangeTrackingRoot
    {
        #region Fields

        private string _paymentPlanId;
        private string _name;
        private string _cost;
        private string _productVersion;
        private string _termPremium;
        private string _paymentMethod;
        private string _paymentPlanDescription;
        /// <summary>
        /// Non-nullable, so an unset rating date reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _ratingDate;
        /// <summary>
        /// The field initializer runs before either constructor, so Members starts as an empty list
        /// and is null only if a caller assigns null.
        /// </summary>
        private List<Member> _members = new List<Member>();
        #endregion

        #region Constructors

        public LineOfBusiness() { }

        public LineOfBusiness(bool trackChanges, bool isIgnorePropertyChanged) :
            base(trackChanges, isIgnorePropertyChanged) { }

        #endregion

        #region Properties
        public string PaymentPlanId
        {
            get => _paymentPlanId;
            set => Set(ref _paymentPlanId, value);
        }

        public string Name
        {
            get => _name;

            set => Set(ref _name, value);
        }

        public string Cost
        {
            get => _cost;

            set => Set(ref _cost, value);
        }

        public string ProductVersion
        {
            get => _productVersion;

            set => Set(ref _productVersion, value);
        }

        public string TermPremium
        {
            get => _termPremium;

            set => Set(ref _termPremium, value);
        }

        public string PaymentMethod
        {
            get => _paymentMethod;

            set => Set(ref _paymentMethod, value);
        }

        public string PaymentPlanDescription
        {
            get => _paymentPlanDescription;

            set => Set(ref _paymentPlanDescription, value);
        }

        public DateTime RatingDate
        {
            get => _ratingDate;

            set => Set(ref _ratingDate, value);
        }

        public List<Member> Members
        {
            // The getter hands out the list itself. Add or Remove on it therefore change this
            // object without passing through the setter or SetDirty.
            get => _members;

            set => SetDirty(ref _members, value);
        }
        #endregion

    }
}
