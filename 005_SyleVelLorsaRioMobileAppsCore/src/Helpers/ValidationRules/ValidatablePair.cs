/*
 * Validates two ValidatableObject values together, such as a field and its confirmation. Validate
 * runs each item's own rules first and runs the pair rules only when both items pass. The pair's
 * errors are then handed to Item2, so a mismatch shows on the second field. The pair's IsValid
 * comes from the two items' error lists, not from its own list alone.
 */
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules
{
    /// <summary>
    /// Represents a pair of objects that can be validated by one or more validation rules
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ValidatablePair<T> : IValidatable<ValidatablePair<T>>, INotifyPropertyChanged
    {
        private bool _isValid = true;
        private List<string> _errors = new List<string>();
        /// <summary>
        /// Both items start as fresh instances, so a new pair can be validated without assigning
        /// them first.
        /// </summary>
        private ValidatableObject<T> _item1 = new ValidatableObject<T>();
        private ValidatableObject<T> _item2 = new ValidatableObject<T>();

        public List<IValidationRule<ValidatablePair<T>>> Validations { get; } = new();

        /// <summary>
        /// If the Value is valid for all the assigned Rules.
        /// </summary>
        public bool IsValid
        {
            get => _isValid;
            set
            {
                if (_isValid == value) return;

                _isValid = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Information about Validation
        /// </summary>
        public List<string> Errors
        {
            get => _errors;
            set
            {
                if (Equals(_errors, value)) return;

                _errors = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The first object that could eventually be validated.
        /// </summary>
        public ValidatableObject<T> Item1
        {
            get => _item1;
            set
            {
                if (Equals(_item1, value)) return;

                _item1 = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The second object that could eventually be validated.
        /// </summary>
        public ValidatableObject<T> Item2
        {
            get => _item2;
            set
            {
                if (Equals(_item2, value)) return;

                _item2 = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Replaces the error list with a new one holding just this message, so earlier pair errors
        /// are discarded.
        /// </summary>
        public void ForceError(string ErrorMessage)
        {
            Errors = new List<string>();

            Errors.Add(ErrorMessage);
            IsValid = false;

            // Item1 is only marked invalid and keeps its own errors. Item2 also receives the
            // message through its own ForceError.
            Item1.IsValid = false;
            if (Item2 != null)
            {
                Item2.IsValid = false;
                Item2.ForceError(ErrorMessage);
            }
        }

        public bool Validate()
        {
            // Both items are validated before the check, so each one always refreshes its errors.
            // The pair rules receive this whole pair and can read both values.
            bool item1status = Item1.Validate();
            bool item2status = Item2.Validate();

            if (item1status && item2status)
            {
                Errors.Clear();
                IEnumerable<string> errors = Validations.Where(v => !v.Check(this)).Select(v => v.ValidationMessage);

                Errors = errors.ToList();
                // Item2 gets the same list instance as the pair, so afterwards a change made
                // through either one is seen by both.
                Item2.Errors = Errors;
                Item2.IsValid = !Errors.Any();

            }

            // Item2's errors already include any pair-rule failures. A pair mismatch therefore
            // makes this false even when both items passed their own rules.
            IsValid = !Item1.Errors.Any() && !Item2.Errors.Any();

            return IsValid;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
