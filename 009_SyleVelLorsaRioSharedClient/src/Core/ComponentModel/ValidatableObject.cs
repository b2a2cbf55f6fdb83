using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;

/// <summary>
/// A bindable model whose properties are checked against their validation attributes. The errors
/// of each property are kept in ValidationResults until it is validated again;
/// ValidationContextItems are handed to every attribute (for example the policy the rules depend
/// on).
/// </summary>
public class ValidatableObject : BindableObject, INotifyDataErrorInfo
{
    public Dictionary<string, IList<string>> ValidationResults { get; } = new();

    public ContextItems ValidationContextItems { get; } = new();

    /// <summary>
    /// A model kept in session comes back to the next screen as the same instance, and that screen's
    /// view model puts its items in again: a later Add replaces the earlier value.
    /// </summary>
    public class ContextItems : Dictionary<object, object>
    {
        public new void Add(object key, object value) => this[key] = value;
    }

    public bool HasErrors => ValidationResults.Values.Any(errors => errors?.Count > 0);

    public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

    public IEnumerable GetErrors(string propertyName)
    {
        if (string.IsNullOrEmpty(propertyName))
            return ValidationResults.Values.Where(e => e is not null).SelectMany(e => e).ToList();

        return ValidationResults.TryGetValue(propertyName, out var errors) && errors is not null ? errors : new List<string>();
    }

    /// <summary>
    /// Checks one property's value against the attributes on that property.
    /// </summary>
    protected bool ValidateProperty(object value, [CallerMemberName] string propertyName = null)
        => CheckProperty(value, propertyName).Count == 0;

    private List<ValidationResult> CheckProperty(object value, string propertyName)
    {
        var results = new List<ValidationResult>();
        var context = new ValidationContext(this, null, ValidationContextItems) { MemberName = propertyName };
        Validator.TryValidateProperty(value, context, results);
        SetErrors(propertyName, results.Select(r => r.ErrorMessage).ToList());
        return results;
    }

    /// <summary>
    /// Checks every property that carries validation attributes; the errors found, none when valid.
    /// </summary>
    public IEnumerable<ValidationResult> Validate()
    {
        var properties = GetType().GetProperties()
            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.IsDefined(typeof(ValidationAttribute), true));
        return properties.SelectMany(property => CheckProperty(property.GetValue(this), property.Name)).ToList();
    }

    private void SetErrors(string propertyName, List<string> errors)
    {
        var had = ValidationResults.ContainsKey(propertyName);
        if (errors.Count > 0)
            ValidationResults[propertyName] = errors;
        else
            ValidationResults.Remove(propertyName);

        if (had || errors.Count > 0)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
            RaisePropertyChanged(nameof(ValidationResults));
            RaisePropertyChanged(nameof(HasErrors));
        }
    }
}
