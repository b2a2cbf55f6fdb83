/*
 * Turns a user, a policy and a payment model into a payment request, sends it to either the
 * payments API or the endorsement API, and returns a confirmation number wrapped in a
 * ValueResponse. Each public method first branches on whether the method type is exactly "card"
 * (any other value goes down the e-check path). It then fills a card or e-check info object and
 * picks one request shape: reinstatement, pay-and-save, or plain. Every remote call, including the
 * bank-name lookup, runs through the injected call wrapper. Each method ends with the base class's
 * response check before any content is read.
 */
using Microsoft.FeatureManagement;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply;

/// <summary>
/// Holds no per-call state, so one instance can serve many requests; the three injected
/// dependencies are its only fields.
/// </summary>
public class ApplyPaymentService : BaseService, IApplyPaymentService
{
    /// <summary>
    /// Used by ApplyPaymentAsync for every call, and by ApplyEndorsementPaymentAsync only for the
    /// routing-number bank lookup.
    /// </summary>
    private readonly IPaymentApi _paymentApi;
    /// <summary>
    /// Used only by ApplyEndorsementPaymentAsync, which sends all of its payment requests here
    /// instead of to the payments API.
    /// </summary>
    protected readonly IEndorsementApi _endorsementApi;
    /// <summary>
    /// Every API call in this class runs inside ExAsync on this wrapper, and its result is what
    /// both methods test with IsValidResponse.
    /// </summary>
    protected readonly IApiCallWrapper _wrap;

    /// <summary>
    /// Stores the dependencies as given, with no checks.
    /// </summary>
    public ApplyPaymentService(IPaymentApi paymentApi, IApiCallWrapper callWrapper, IEndorsementApi endorsementApi)
    {
        _paymentApi = paymentApi;
        _wrap = callWrapper;
        _endorsementApi = endorsementApi;
    }

    /// <summary>
    /// Applies a regular or reinstatement payment. The payment needs a non-null Method, and
    /// PolicyId must hold a value: 0 means "use policy.PolicyId", so PolicyId 0 sends the policy's
    /// id and 42 sends 42. For cards, ExpirationDate must have a value or .Value throws before any
    /// call is made.
    /// </summary>
    public async Task<ValueResponse<string>> ApplyPaymentAsync(AuthenticatedUserModel user, IPolicy policy, PaymentModel payment)
    {
        var cardInfo = new CreditCardPaymentInfo();
        var checkInfo = new ECheckPaymentInfo();

        // Declared without a value because each of the six branches below assigns it exactly once,
        // which satisfies definite assignment before the check further down.
        Refit.ApiResponse<ApplyPaymentResponse> response;

        #region Card vs Check

        // The comparison is exact and case-sensitive, so "Card" or a null Type is handled as an
        // e-check.
        if (payment.Method.Type == "card")
        {
            // The same card info object is shared by all three card request shapes below. When the
            // account has no user name, the fallback "CSSQuickPay" is sent. A null Processor
            // leaves CreditCardType null instead of throwing.
            cardInfo = new CreditCardPaymentInfo()
            {
                #region --- Map method info ---

                Amount = payment.Amount,
                CreditCardNumber = payment.Method.CardNumber,
                CreditCardExpDate = payment.Method.ExpirationDate.Value,
                CreditCardZip = payment.Method.ZipCode,
                CreditCardCVV = payment.Method.SecurityCode,
                CreditCardHolderName = payment.Method.AccountHolderName,
                CreditCardType = payment.Method.Processor?.ToString(),

                #endregion

                #region --- Map system-level request values ---

                IsDebitCard = false,
                UserId = user.EmployeeNumber,
                UserName = (string.IsNullOrEmpty(user.UserName) ? "CSSQuickPay" : user.UserName),
                AgentId = policy.AgentDetails.Id,
                QuickPay = payment.IsQuickPay,
                PaymentSource = SavedSourceSystem.Unknown,
                StructureId = 0, // Always considered 0 for card payments
                MortgagePayment = false // Always considered false for card payments

                #endregion
            };

            // Reinstatement is checked first, so a payment that is both PayToReinstate and
            // SavePaymentMethod takes this branch; the save flags still travel inside the
            // reinstatement request.
            if (payment.PayToReinstate)
            {
                // CustomerPaySave is true only for a new method (Id is Guid.Empty) that the user
                // asked to save. A saved method with a real Id and SavePaymentMethod true sends
                // false, so it is not stored twice. Amount is also sent as
                // PremiumDueBeforePayment, and the effective date is the local clock at the moment
                // the request is built.
                response = await _wrap.ExAsync(async () => 
                    await _paymentApi.ApplyCreditCardReinstatementPaymentAsync(new ApplyReinstatementCreditCardPaymentRequest()
                    {
                        #region --- Map system-level request values ---

                        IsQuickPay = payment.IsQuickPay,
                        PolicyId = (payment.PolicyId == 0 ? policy.PolicyId : payment.PolicyId.Value),
                        Product = policy.Product,

                        #endregion

                        #region --- Map payment info (processor) ---

                        CreditCardPaymentInfo = cardInfo,

                        #endregion

                        #region --- Map customer payment info (internal data classification) ---

                        CustomerPayID = payment.Method.Id,
                        CustomerPayDefault = payment.Method.SetAsDefault,
                        CustomerPaySave = (payment.Method.Id == Guid.Empty && payment.Method.SavePaymentMethod),

                        #endregion

                        #region --- Map reinstatement payment info ---

                        ReinstatementPaymentInfo = new ReinstatementPaymentInfo()
                        {
                            #region --- Map payment specific values ---

                            IsReinstate = true,
                            PremiumDueBeforePayment = payment.Amount,

                            #endregion

                            #region --- Map system-level / defaulted values ---

                            ReinstateDateEffective = DateTime.Now,
                            ReinstatePaymentAmountOverride = false,
                            ReinstateRulesOverride = false,
                            ReinstateWithLapse = false,
                            StatementOfNoLoss = true,
                            StatementOfNoLossOverride = false,

                            #endregion
                        },

                        #endregion
                    })
                );
            }
            else if (payment.Method.SavePaymentMethod)
            {
                // Reached only when the payment is not a reinstatement but the user asked to save
                // the method. The same Guid.Empty rule decides CustomerPaySave here.
                response = await _wrap.ExAsync(async () =>
                    await _paymentApi.ApplyCreditCardPaymentAndSaveMethodAsync(new ApplyCreditCardSavePaymentRequest()
                    {
                        #region --- Map system-level request values ---

                        IsQuickPay = payment.IsQuickPay,
                        PolicyId = (payment.PolicyId == 0 ? policy.PolicyId : payment.PolicyId.Value),

                        #endregion

                        #region --- Map customer payment info (internal data classification) ---

                        CustomerPayDefault = payment.Method.SetAsDefault,
                        CustomerPaySave = (payment.Method.Id == Guid.Empty && payment.Method.SavePaymentMethod),
                        CustomerPayID = payment.Method.Id,

                        #endregion

                        #region --- Map payment info (processor) ---

                        Product = policy.Product,
                        CreditCardPaymentInfo = cardInfo,

                        #endregion
                    })
                );
            }
            else
            {
                // Plain card payment with no customer-pay fields, so nothing about the stored
                // method is sent.
                response = await _wrap.ExAsync(async () =>
                    await _paymentApi.ApplyCreditCardPaymentAsync(new ApplyCreditCardPaymentRequest()
                    {
                        #region --- Map system-level request values ---

                        IsQuickPay = payment.IsQuickPay,
                        PolicyId = (payment.PolicyId == 0 ? policy.PolicyId : payment.PolicyId.Value),

                        #endregion

                        #region --- Map payment info (processor) ---

                        Product = policy.Product,
                        CreditCardPaymentInfo = cardInfo,

                        #endregion
                    })
                );
            }
        }
        else
        {
            // E-check is being attempted.

            // Special logic, ECheck payments MAY come with the bank's name first hand and we need to run a query to look it up if it's not filled out.
            string bankName = !string.IsNullOrEmpty(payment.Method.BankName) ? payment.Method.BankName : await _wrap.ExAsync(async () => await _paymentApi.LookupBankNameAsync(payment.Method.RoutingNumber), true);

            // The bank name above comes from the method when it is non-empty; otherwise it is
            // looked up by routing number. StructureId falls back to 0 when null, and
            // MortgagePayment is true only for a positive structure id. For example, StructureId 5
            // gives 5 and true, while null gives 0 and false. AccountType is Checking only for the
            // exact string "checking"; any other value, null included, becomes Savings.
            checkInfo = new ECheckPaymentInfo()
            {
                PolicyNumber = user.PolicyNumber,
                Amount = payment.Amount,
                ECheckAccountNum = payment.Method.AccountNumber,
                ECheckNum = "1",
                ECheckBankName = bankName,
                AccountType = (payment.Method.CheckAccountType == "checking" ? BankAccountType.Checking : BankAccountType.Savings).ToString(),
                ECheckAccountHolderName = payment.Method.AccountHolderName,
                ECheckRoutingNum = payment.Method.RoutingNumber,
                UserId = user.EmployeeNumber,
                UserName = (string.IsNullOrEmpty(user.UserName) ? "CSSQuickPay" : user.UserName),
                AgentId = policy.AgentDetails.Id,
                QuickPay = payment.IsQuickPay,
                PaymentSource = SavedSourceSystem.Unknown,
                StructureId = payment.StructureId ?? 0,
                MortgagePayment = (payment.StructureId ?? 0) > 0
            };

            // As in the card path, reinstatement takes priority over saving the method.
            if (payment.PayToReinstate)
            {
                // Mirrors the card reinstatement request, with the e-check info in place of card
                // info and the same defaulted reinstatement values.
                response = await _wrap.ExAsync(async () =>
                    await _paymentApi.ApplyECheckReinstatementPaymentAsync(new ApplyReinstatementECheckPaymentRequest()
                    {
                        #region --- Map system-level request values ---

                        IsQuickPay = payment.IsQuickPay,
                        PolicyId = (payment.PolicyId == 0 ? policy.PolicyId : payment.PolicyId.Value),
                        Product = policy.Product,

                        #endregion

                        #region --- Map payment info (processor) ---

                        ECheckPaymentInfo = checkInfo,

                        #endregion

                        #region --- Map customer payment info (internal data classification) ---

                        CustomerPayDefault = payment.Method.SetAsDefault,
                        CustomerPaySave = (payment.Method.Id == Guid.Empty && payment.Method.SavePaymentMethod),
                        CustomerPayID = payment.Method.Id,

                        #endregion


                        #region --- Map reinstatement payment info ---

                        ReinstatementPaymentInfo = new ReinstatementPaymentInfo()
                        {
                            #region --- Map payment specific values ---

                            IsReinstate = true,
                            PremiumDueBeforePayment = payment.Amount,

                            #endregion

                            #region --- Map system-level / defaulted values ---

                            ReinstateDateEffective = DateTime.Now,
                            ReinstatePaymentAmountOverride = false,
                            ReinstateRulesOverride = false,
                            ReinstateWithLapse = false,
                            StatementOfNoLoss = true,
                            StatementOfNoLossOverride = false,

                            #endregion
                        },

                        #endregion
                    })
                    );
            }
            else if (payment.Method.SavePaymentMethod)
            {
                // The pay-and-save e-check request carries the customer-pay fields so the backend
                // can store a new method or update the default flag.
                response = await _wrap.ExAsync(async () =>
                    await _paymentApi.ApplyECheckPaymentAndSaveMethodAsync(new ApplyECheckSavePaymentRequest()
                    {
                        #region --- Map system-level request values ---

                        IsQuickPay = payment.IsQuickPay,
                        PolicyId = payment.PolicyId == 0 ? policy.PolicyId : payment.PolicyId.Value,

                        #endregion

                        #region --- Map customer payment info (internal data classification) ---

                        CustomerPayDefault = payment.Method.SetAsDefault,
                        CustomerPaySave = (payment.Method.Id == Guid.Empty && payment.Method.SavePaymentMethod),
                        CustomerPayID = payment.Method.Id,

                        #endregion

                        #region --- Map payment info (processor) ---

                        Product = policy.Product,
                        ECheckPaymentInfo = checkInfo,

                        #endregion
                    })
                );
            }
            else
            {
                // IsQuickPay is read from payment.Method here, while the other e-check requests
                // read it from payment itself.
                response = await _wrap.ExAsync(async () =>
                    await _paymentApi.ApplyECheckPaymentAsync(new ApplyECheckPaymentRequest()
                    {
                        #region --- Map system-level request values ---

                        IsQuickPay = payment.Method.IsQuickPay,
                        PolicyId = (payment.PolicyId == 0 ? policy.PolicyId : payment.PolicyId.Value),

                        #endregion

                        #region --- Map payment info (processor) ---

                        Product = policy.Product,
                        ECheckPaymentInfo = checkInfo,

                        #endregion
                    })
                );
            }
        }

        #endregion

        // Content is read only after the base-class check passes; otherwise the caller gets the
        // base class's generic failure object.
        if (!IsValidResponse(response)) return GenericFailureResponse<ValueResponse<string>>();

        #region Update Response

        // Copies the backend's own Successful flag and messages, so a reply that passed the check
        // can still report an unsuccessful payment.
        return new ValueResponse<string>()
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,

            Value = response.Content.ConfirmationNumber
        };

        #endregion
    }

    /// <summary>
    /// Applies a payment for an endorsement through the endorsement API. There is no reinstatement
    /// branch, so PayToReinstate is ignored here. The preconditions on Method, PolicyId and card
    /// ExpirationDate are the same as in ApplyPaymentAsync.
    /// </summary>
    public async Task<ValueResponse<string>> ApplyEndorsementPaymentAsync(AuthenticatedUserModel user, IPolicy policy, PaymentModel payment)
    {
        var cardInfo = new CreditCardPaymentInfo();
        var checkInfo = new ECheckPaymentInfo();
        // Uses a different response type from ApplyPaymentAsync, so the confirmation number is
        // reached through PaymentConfirmationInfo below.
        Refit.ApiResponse<SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.EndorsementPaymenConfirmationResponse> response;
        #region Card vs Check
        // Same exact "card" test as in ApplyPaymentAsync.
        if (payment.Method.Type == "card")
        {
            // Built the same way as the card info in ApplyPaymentAsync, so a change to one mapping
            // likely needs the same change in the other.
            cardInfo = new CreditCardPaymentInfo()
            {
                #region --- Map method info ---

                Amount = payment.Amount,
                CreditCardNumber = payment.Method.CardNumber,
                CreditCardExpDate = payment.Method.ExpirationDate.Value,
                CreditCardZip = payment.Method.ZipCode,
                CreditCardCVV = payment.Method.SecurityCode,
                CreditCardHolderName = payment.Method.AccountHolderName,
                CreditCardType = payment.Method.Processor?.ToString(),

                #endregion

                #region --- Map system-level request values ---

                IsDebitCard = false,
                UserId = user.EmployeeNumber,
                UserName = (string.IsNullOrEmpty(user.UserName) ? "CSSQuickPay" : user.UserName),
                AgentId = policy.AgentDetails.Id,
                QuickPay = payment.IsQuickPay,
                PaymentSource = SavedSourceSystem.Unknown,
                StructureId = 0, // Always considered 0 for card payments
                MortgagePayment = false // Always considered false for card payments
                #endregion
            };


            // With no reinstatement case, the only choice is whether to save the method.
            if (payment.Method.SavePaymentMethod)
            {
                // Adds QuoteNumber and BundleId (sent as DocumentId) to the payments-API request
                // shape. CustomerPaySave follows the same Guid.Empty rule as elsewhere.
                response = await _wrap.ExAsync(async () =>
                    await _endorsementApi.ApplyCreditCardSavePayment(new ApplyCreditCardSavePaymentRequest()
                    {
                        #region --- Map system-level request values ---
                        
                        IsQuickPay = payment.IsQuickPay,
                        PolicyId = (payment.PolicyId == 0 ? policy.PolicyId : payment.PolicyId.Value),

                        #endregion

                        #region --- Map payment info (processor) ---
                        Product = policy.Product,
                        CreditCardPaymentInfo = cardInfo,
                        #endregion

                        #region --- Map customer payment info (internal data classification) ---

                        CustomerPayID = payment.Method.Id,
                        CustomerPayDefault = payment.Method.SetAsDefault,
                        CustomerPaySave = (payment.Method.Id == Guid.Empty && payment.Method.SavePaymentMethod),

                        #endregion

                        QuoteNumber = payment.QuoteNumber, // NPS Payment API specific
                        DocumentId = payment.BundleId // NPS Payment API specific
                    })
                );
            }
            else
            {
                // Plain endorsement card payment. It still carries QuoteNumber and DocumentId but
                // no customer-pay fields.
                response = await _wrap.ExAsync(async () =>
                    await _endorsementApi.ApplyCreditCardPayment(new ApplyCreditCardPaymentRequest()
                    {
                        #region --- Map system-level request values ---

                        IsQuickPay = payment.IsQuickPay,
                        PolicyId = (payment.PolicyId == 0 ? policy.PolicyId : payment.PolicyId.Value),

                        #endregion

                        #region --- Map payment info (processor) ---

                        Product = policy.Product,
                        CreditCardPaymentInfo = cardInfo,

                        #endregion

                        QuoteNumber = payment.QuoteNumber, // NPS Payment API specific
                        DocumentId = payment.BundleId // NPS Payment API specific
                    })
                    );
            }
        }
        else
        {
            // E-check is being attempted.

            // Special logic, ECheck payments MAY come with the bank's name first hand and we need to run a query to look it up if it's not filled out.
            string bankName = !string.IsNullOrEmpty(payment.Method.BankName) ? payment.Method.BankName : await _wrap.ExAsync(async () => await _paymentApi.LookupBankNameAsync(payment.Method.RoutingNumber), true);

            // Unlike ApplyPaymentAsync, StructureId is always 0 and MortgagePayment always false
            // here, whatever payment.StructureId holds. The bank name is still looked up through
            // the payments API when missing.
            checkInfo = new ECheckPaymentInfo()
            {
                PolicyNumber = user.PolicyNumber,
                Amount = payment.Amount,
                ECheckAccountNum = payment.Method.AccountNumber,
                ECheckNum = "1",
                ECheckBankName = bankName,
                AccountType = (payment.Method.CheckAccountType == "checking" ? BankAccountType.Checking : BankAccountType.Savings).ToString(),
                ECheckAccountHolderName = payment.Method.AccountHolderName,
                ECheckRoutingNum = payment.Method.RoutingNumber,
                UserId = user.EmployeeNumber,
                UserName = (string.IsNullOrEmpty(user.UserName) ? "CSSQuickPay" : user.UserName),
                AgentId = policy.AgentDetails.Id,
                QuickPay = payment.IsQuickPay,
                PaymentSource = SavedSourceSystem.Unknown,
                StructureId = 0,
                MortgagePayment = false
            };

            // Save branch for endorsement e-checks, chosen only by SavePaymentMethod.
            if (payment.Method.SavePaymentMethod)
            {
                // Carries the customer-pay fields plus QuoteNumber and DocumentId, in the same
                // layout as the card save request above.
                response = await _wrap.ExAsync(async () =>
                    await _endorsementApi.ApplyCheckSavePayment(new ApplyECheckSavePaymentRequest()
                    {
                        #region --- Map system-level request values ---

                        IsQuickPay = payment.IsQuickPay,
                        PolicyId = (payment.PolicyId == 0 ? policy.PolicyId : payment.PolicyId.Value),

                        #endregion

                        #region --- Map customer payment info (internal data classification) ---

                        CustomerPayDefault = payment.Method.SetAsDefault,
                        CustomerPaySave = (payment.Method.Id == Guid.Empty && payment.Method.SavePaymentMethod),
                        CustomerPayID = payment.Method.Id,

                        #endregion

                        #region --- Map payment info (processor) ---

                        Product = policy.Product,
                        ECheckPaymentInfo = checkInfo,

                        #endregion

                        QuoteNumber = payment.QuoteNumber, // NPS Payment API specific
                        DocumentId = payment.BundleId // NPS Payment API specific
                    })
                );
            }
            else
            {
                // As in ApplyPaymentAsync's plain e-check request, IsQuickPay comes from
                // payment.Method rather than from payment.
                response = await _wrap.ExAsync(async () =>
                    await _endorsementApi.ApplyCheckPayment(new ApplyECheckPaymentRequest()
                    {
                        #region --- Map system-level request values ---

                        IsQuickPay = payment.Method.IsQuickPay,
                        PolicyId = (payment.PolicyId == 0 ? policy.PolicyId : payment.PolicyId.Value),

                        #endregion

                        #region --- Map payment info (processor) ---

                        Product = policy.Product,
                        ECheckPaymentInfo = checkInfo,

                        #endregion

                        QuoteNumber = payment.QuoteNumber, // NPS Payment API specific
                        DocumentId = payment.BundleId // NPS Payment API specific
                    })
                );
            }
        }

        #endregion

        // Same guard as in ApplyPaymentAsync: Content is touched only after the base-class check
        // accepts the response.
        if (!IsValidResponse(response)) return GenericFailureResponse<ValueResponse<string>>();

        #region Update Response

        // When the backend returns no PaymentConfirmationInfo, Value is an empty string instead of
        // null, so callers see "" with whatever Successful flag came back.
        return new ValueResponse<string>()
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,

            Value = response.Content.PaymentConfirmationInfo != null ? response.Content.PaymentConfirmationInfo.ConfirmationNumber : ""
        };

        #endregion
    }
}
