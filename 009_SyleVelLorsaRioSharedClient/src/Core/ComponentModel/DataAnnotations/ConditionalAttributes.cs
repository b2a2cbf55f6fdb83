using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;

/// <summary>
/// Base of the rules that apply only while another property of the same model holds a given
/// value; the values are compared as text, ignoring case, so "card" matches an enum member Card.
/// </summary>
public abstract class ConditionalValidationAttribute : ValidationAttribute
{
    protected ConditionalValidationAttribute(string dependentProperty, object targetProperty)
    {
        DependentProperty = dependentProperty;
        TargetProperty = targetProperty;
    }

    public string DependentProperty { get; }
    public object TargetProperty { get; }

    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        var other = validationContext.ObjectType.GetProperty(DependentProperty)?.GetValue(validationContext.ObjectInstance);
        if (!string.Equals(other?.ToString(), TargetProperty?.ToString(), StringComparison.OrdinalIgnoreCase) || IsValidWhenApplied(value))
            return ValidationResult.Success;

        return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
    }

    protected abstract bool IsValidWhenApplied(object value);
}

[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class RequiredIfAttribute : ConditionalValidationAttribute
{
    public RequiredIfAttribute(string dependentProperty, object targetProperty) : base(dependentProperty, targetProperty) { }

    protected override bool IsValidWhenApplied(object value) => new RequiredAttribute().IsValid(value);
}

[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class RangeIfAttribute : ConditionalValidationAttribute
{
    public RangeIfAttribute(string dependentProperty, object targetProperty, double minimum, double maximum) : base(dependentProperty, targetProperty)
    {
        Minimum = minimum;
        Maximum = maximum;
    }

    public double Minimum { get; }
    public double Maximum { get; }

    protected override bool IsValidWhenApplied(object value)
    {
        if (value is null) return true;
        var number = Convert.ToDouble(value);
        return number >= Minimum && number <= Maximum;
    }
}

/// <summary>
/// The date must lie after today (a card whose expiry date is today or earlier has expired).
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class FutureDateIfAttribute : ConditionalValidationAttribute
{
    public FutureDateIfAttribute(string dependentProperty, object targetProperty) : base(dependentProperty, targetProperty) { }

    protected override bool IsValidWhenApplied(object value) => value is not DateTime date || date > DateTime.Today;
}

/// <summary>
/// Required while the object that the view model put into ValidationContextItems under
/// ContextKey matches one of the conditions, each written "Property:Value".
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class RequiredForContextAttribute : ValidationAttribute
{
    public RequiredForContextAttribute(string contextKey, string[] conditions)
    {
        ContextKey = contextKey;
        Conditions = conditions;
    }

    public string ContextKey { get; }
    public string[] Conditions { get; }

    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        if (!validationContext.Items.TryGetValue(ContextKey, out var context) || context is null
            || !Conditions.Any(c => Matches(context, c)) || new RequiredAttribute().IsValid(value))
            return ValidationResult.Success;

        return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
    }

    private static bool Matches(object context, string condition)
    {
        var parts = condition.Split(':', 2);
        var actual = context.GetType().GetProperty(parts[0])?.GetValue(context);
        return string.Equals(actual?.ToString(), parts.Length > 1 ? parts[1] : null, StringComparison.OrdinalIgnoreCase);
    }
}

/// <summary>
/// Required while the policy in ValidationContextItems["Policy"] matches one of the conditions.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class RequiredForPolicyAttribute : RequiredForContextAttribute
{
    public RequiredForPolicyAttribute(string[] conditions) : base("Policy", conditions) { }
}
