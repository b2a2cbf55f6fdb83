/*
 * A value checked against a list of rules that collects error messages, can be forced into error,
 * and raises property-changed events.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IValidatable<T> : INotifyPropertyChanged
    {
        List<IValidationRule<T>> Validations { get; }
        List<string> Errors { get; set; }
        bool Validate();
        void ForceError(string ErrorMessage);
        bool IsValid { get; set; }
    }
}
