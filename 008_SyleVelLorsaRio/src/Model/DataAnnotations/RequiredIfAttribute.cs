using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Model.DataAnnotations;

/// <summary>
/// This property is required if another equals a certain value.
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
public class RequiredIfAttribute : RequiredAttribute
{
    /// <summary>
    /// Name of the property that is being checked for potentially requiring this property.
    /// </summary>
    private string PropertyName { get; set; }

    /// <summary>
    /// Value of the property that is being checked.
    /// </summary>
    public object PropertyValue { get; set; }

    /// <summary>
    /// Constructor to handle values being passed.
    /// </summary>
    /// <param name="propertyName">Name of the property to check for requiring this property to be filled in.</param>
    /// <param name="propertyValue">Value to check the property for.</param>
    public RequiredIfAttribute(string propertyName, object propertyValue)
    {
        this.PropertyName = propertyName;
        this.PropertyValue = propertyValue;
    }

    /// <summary>
    /// Returns true if the dependent property is equal to a certain value.
    /// </summary>
    /// <param name="value">This property's value.</param>
    /// <param name="validationContext">The setup/definition of the class this property is contained in.</param>
    protected override ValidationResult IsValid(object? value, ValidationContext validationContext)
    {

        var instance = validationContext.ObjectInstance;
        // GetProperty returns null for an unknown name, so a misspelled PropertyName throws
        // NullReferenceException during validation.
        var otherProperty = instance.GetType().GetProperty(PropertyName).GetValue(instance, null);
        // Compared as strings, so an enum or number matches its text form; a null other value
        // never matches, and a null PropertyValue throws here.
        if (otherProperty?.ToString() == PropertyValue.ToString())
        {
            // Only when the condition holds does the normal Required check run on this property's
            // value.
            return base.IsValid(value, validationContext);
        }
        else
        {
            return ValidationResult.Success;
        }
    }

    /// <summary>
    /// Provides unique configuration within a class.
    /// </summary>
    public override object TypeId
    {
        get
        {
            // Distinct per property name and value so several RequiredIf attributes on one
            // property are all kept and evaluated, as AllowMultiple intends.
            return "RequiredIf" + PropertyName + PropertyValue.ToString();
        }
    }
}
