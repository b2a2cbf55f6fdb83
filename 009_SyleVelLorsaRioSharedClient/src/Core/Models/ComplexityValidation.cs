namespace SyleVel.LorsaRio.Shared.Client.Core.Models;

/// <summary>
/// One line of a user name or password checklist; IsValid runs the rule against the current value.
/// </summary>
public class ComplexityValidation
{
    public string Description { get; set; }
    public Func<bool> Validator { get; set; }
    public bool IsValid => Validator?.Invoke() == true;
}
