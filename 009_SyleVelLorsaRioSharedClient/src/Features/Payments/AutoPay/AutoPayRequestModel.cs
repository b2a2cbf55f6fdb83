/*
 * Holds the input for an auto-pay request: a payment method inherited from PaymentMethodModel,
 * plus a draft day, a terms-acceptance flag and a site name. The draft day and terms setters
 * revalidate only when SetProperty returns true, so validation follows the latest change.
 */
using System.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;
using SyleVel.LorsaRio.Shared.Client.Resources;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.AutoPay;

public class AutoPayRequestModel : PaymentMethodModel
{
    private int _draftDay;
    private bool _acceptTerms;

    /// <summary>
    /// Required only rejects null (and empty strings), and a boxed int is never null, so the
    /// default 0 still counts as present to this attribute.
    /// </summary>
    [Required(ErrorMessageResourceName = nameof(Strings.Validation_AutoPayRequestModel_DraftDayRequired), ErrorMessageResourceType = typeof(Strings))]
    public int DraftDay
    {
        get => _draftDay;
        set
        {
            if (SetProperty(ref _draftDay, value))
                ValidateProperty(value);
        }
    }

    [BooleanRequired(true, ErrorMessageResourceName = nameof(Strings.Validation_AutoPayRequestModel_AcceptTermsRequired), ErrorMessageResourceType = typeof(Strings))]
    public bool AcceptTerms
    {
        get => _acceptTerms;
        set
        {
            if (SetProperty(ref _acceptTerms, value))
                ValidateProperty(value);
        }
    }

    public string SiteName { get; set; }
}
