/*
 * Holds an undeclared operator's id, first and last name and date of loss as a change-tracked
 * model. Each setter passes through the inherited Set helper with its property name, and the
 * constructors only forward to the base.
 */
using System;
using System.Data.Common;

namespace SyleVel.Standard.Models.Underwriting
{
    [Serializable]
    public class UndeclaredOperator : ChangeTrackingRoot
    {
        #region Property Members
        int _id;
        string _firstName;
        string _lastName;
        /// <summary>
        /// An unset DateOfLoss reads as DateTime.MinValue, because DateTime cannot be null.
        /// </summary>
        DateTime _dateOfLoss;

        #endregion Property Members

        #region Constructors
        public UndeclaredOperator() : base()
        {
        }

        public UndeclaredOperator(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }
        #endregion Constructors


        #region Properties
        public int Id
        {
            get { return _id; }
            set => Set(ref _id, value, true, nameof(Id));
        }


        public string FirstName
        {
            get { return _firstName; }
            set => Set(ref _firstName, value, true, nameof(FirstName));
        }

        public string LastName
        {
            get { return _lastName; }
            set => Set(ref _lastName, value, true, nameof(LastName));
        }

        public DateTime DateOfLoss
        {
            get { return _dateOfLoss; }
            set => Set(ref _dateOfLoss, value, true, nameof(DateOfLoss));
        }




        #endregion Properties
    }
}
