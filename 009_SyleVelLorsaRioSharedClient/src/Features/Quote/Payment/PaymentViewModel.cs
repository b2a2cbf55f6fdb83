/*
 * Holds a single bool flag. Its setter stores the value through SetProperty and, only when that
 * call returns true, validates it against the BooleanRequired rule placed on the property.
 */
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Shared.Client.Features.Quote.Payment;

public class PaymentViewModel : ValidatableObject
{
    private bool _acceptTerms;

    [BooleanRequired(true, ErrorMessage = "You must accept the Auto Pay Authorization Agreement.")]
    public bool AcceptAPTerms 
    {
        get { return _acceptTerms; }
        set
        {
            if (this.SetProperty(ref _acceptTerms, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
}
