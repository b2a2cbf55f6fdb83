using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules
{
    /// <summary>
    /// Represents any object that can be validated by one or more validation rules.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ValidatableObject<T> : IValidatable<T>, INotifyPropertyChanged
    {
        private List<string> _errors = new List<string>();
        private bool _cleanOnChange = true;
        private bool _isValid = true;
        private T _value;
        public List<IValidationRule<T>> Validations { get; } = new();

        /// <summary>
        /// Information about Validation
        /// </summary>
        public List<string> Errors
        {
            get => _errors;
            set
            {
                // This is a reference check. A new list with the same contents still replaces the
                // old one and raises the change.
                if (Equals(_errors, value)) return;

                _errors = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Whether or not clears the Errors list after changing the object Value.
        /// </summary>
        public bool CleanOnChange
        {
            get => _cleanOnChange;
            set
            {
                if (_cleanOnChange == value) return;

                _cleanOnChange = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The value that could eventually be validated.
        /// </summary>
        public T Value
        {
            get => _value;
            set
            {
                if (Equals(_value, value)) return;

                _value = value;
                OnPropertyChanged();

                // Changing Value resets IsValid to true but leaves Errors unchanged.
                if (CleanOnChange)
                    IsValid = true;
            }
        }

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
        /// With no rules, this always returns true.
        /// </summary>
        public virtual bool Validate()
        {
            // The current list is cleared in place before it is replaced. Any holder of that list
            // sees it emptied, including a ValidatablePair that shares it with Item2.
            Errors.Clear();
            // Every failing rule adds its message, in the order the rules were added.
            IEnumerable<string> errors = Validations.Where(v => !v.Check(Value)).Select(v => v.ValidationMessage);

            Errors = errors.ToList();

            IsValid = !Errors.Any();

            return IsValid;
        }

        public override string ToString() => $"{Value}";

        public void ForceError(string ErrorMessage)
        {
            // Clears the old list in place, then replaces it with a new list holding only this
            // message.
            Errors.Clear();

            Errors = new() { ErrorMessage };
            IsValid = false;
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
