/*
 * Turns client auto-pay actions into back-end requests and folds each reply into a
 * GenericResponse. Every call runs through the wrapper's ExAsync with bubbleError set, and any
 * reply that fails the base class's IsValidResponse becomes the generic failure response.
 * Enrolling or changing builds one request from the signed-in user, the policy and the form, then
 * attaches either card or bank details. The bank path may first make a lookup call for the bank
 * name. Removal either builds its request from user and policy or forwards a prepared one, and
 * welcome letters go through the household API instead.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Request;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.AutoPay;

/// <summary>
/// Service class for handling AutoPay related requests.
/// </summary>
public class AutoPayService : BaseService, IAutoPayService
{
    protected readonly IPaymentApi _paymentApi;
    /// <summary>
    /// Every API call in this class is run through this wrapper rather than awaited directly.
    /// </summary>
    protected readonly IApiCallWrapper _wrap;
    protected readonly IHouseholdApi _householdApi;

    /// <summary>
    /// Constructor for the <see cref="AutoPayService"/> class.
    /// </summary>
    /// <param name="paymentApi">The payment api.</param>
    /// <param name="wrap">The api call wrapper.</param>
    /// <param name="householdApi">The household api.</param>
    public AutoPayService(
        IPaymentApi paymentApi,
        IApiCallWrapper wrap,
        IHouseholdApi householdApi
    )
    {
        _paymentApi = paymentApi;
        _wrap = wrap;
        _householdApi = householdApi;
    }

    /// <summary>
    /// Sends a request to the back-end to update automatic payments.
    /// </summary>
    public async Task<GenericResponse> UpdateAutoPayAsync(AutoPayRequestModel request, AuthenticatedUserModel user,
        IPolicy policy)
    {
        // These fields are shared by both payment types. The effective date is today's local date
        // with the time cut off, and the action is register whether the user is enrolling or
        // changing an existing setup.
        var apiRequest = new EnrollOrChangeAutoPayRequest
        {
            UserName = user.UserName,
            EmployeeNumber = user.EmployeeNumber,
            PrimaryPolicyId = policy.PolicyId,
            AccountHolderId = policy.AccountHolderId,
            AgentId = policy.AgentDetails.Id,
            DraftDay = request.DraftDay,
            EffectiveDate = DateTime.Now.Date,
            LoginType = "Insured",
            SiteName = request.SiteName,
            Action = "register"
        };

        // Only the exact value card takes the card path; any other type, including null or empty,
        // is treated as a bank account.
        if (request.Type == "card")
        {
            // ExpirationDate is read with .Value, so a card request needs it set or the nullable
            // access throws before anything is sent.
            apiRequest.CreditCardPaymentInfo = new CreditCardPaymentInfo
            {
                CreditCardNumber = request.CardNumber,
                CreditCardExpDate = request.ExpirationDate.Value,
                CreditCardZip = request.ZipCode,
                CreditCardCVV = request.SecurityCode,
                CreditCardHolderName = request.AccountHolderName,
                CreditCardType = request.Processor?.ToString(),
                IsDebitCard = false,
                UserId = user.EmployeeNumber,
                UserName = user.UserName,
                AgentId = policy.AgentDetails.Id,
                PaymentSource = SavedSourceSystem.NPS
            };
            // AC marks a card method and AS a bank method; the view model passes the same codes
            // when it asks for a payment schedule.
            apiRequest.NewPaymentMethod = "AC";
        }
        else
        {
            // The bank name is looked up by routing number only when the form left it null or
            // empty, which adds a second round trip before the update.
            var bankName = string.IsNullOrEmpty(request.BankName) ?
                await _wrap.ExAsync(async () => await _paymentApi.LookupBankNameAsync(request.RoutingNumber), bubbleError: true) :
                request.BankName;

            // Account type is Checking only for the exact string checking, and every other value,
            // including null, becomes Savings. The check number is always the literal 1.
            apiRequest.ECheckPaymentInfo = new ECheckPaymentInfo
            {
                ECheckAccountNum = request.AccountNumber,
                ECheckNum = "1",
                ECheckBankName = bankName,
                AccountType = (request.CheckAccountType == "checking" ? BankAccountType.Checking : BankAccountType.Savings).ToString(),
                ECheckAccountHolderName = request.AccountHolderName,
                ECheckRoutingNum = request.RoutingNumber,
                UserId = user.EmployeeNumber,
                UserName = user.UserName,
                AgentId = policy.AgentDetails.Id,
                PaymentSource = SavedSourceSystem.NPS
            };
            apiRequest.NewPaymentMethod = "AS";
        }

        var response = await _wrap.ExAsync(async () => await _paymentApi.UpdateAutoPayAsync(apiRequest), bubbleError: true);

        // An invalid reply never reaches the mapping below; the caller gets the base class's
        // generic failure instead.
        if (!IsValidResponse(response))
            return GenericFailureResponse<GenericResponse>();

        // An unsuccessful reply whose Messages list is empty is also turned into the generic
        // failure.
        if (!response.Content.Successful && response.Content.Messages.Count == 0)
            return GenericFailureResponse<GenericResponse>();

        // The messages handed back come from the reply's Errors list, not its Messages list.
        return new GenericResponse
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Errors
        };
    }

    /// <summary>
    /// Sends a request to the back-end to remove automatic payments.
    /// </summary>
    public async Task<GenericResponse> RemoveAutoPayAsync(AuthenticatedUserModel user, IPolicy policy)
    {
        // The removal request is built from policy and user alone, with today's date as the
        // effective date and the site name taken from the policy, not from a form.
        var response = await _wrap.ExAsync(async () => await _paymentApi.RemoveAutoPayAsync(new RemoveAutoPayRequest
        {
            AccountHolderId = policy.AccountHolderId,
            AgentId = policy.AgentDetails.Id,
            EffectiveDate = DateTime.Now.Date,
            EmployeeNumber = user.EmployeeNumber,
            LoginType = "Insured",
            PrimaryPolicyId = policy.PolicyId,
            UserName = user.UserName,
            SiteName = policy.SiteName
        }), bubbleError: true);

        if (!IsValidResponse(response))
            return GenericFailureResponse<GenericResponse>();

        return new GenericResponse
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Errors
        };
    }

    /// <summary>
    /// Sends a request to the back-end to remove automatic payments.
    /// </summary>
    public async Task<GenericResponse> RemoveAutoPayAsync(RemoveAutoPayRequest request)
    {
        // This overload sends the caller's request as given, adding no fields of its own.
        var response = await _wrap.ExAsync(async () => await _paymentApi.RemoveAutoPayAsync(request), bubbleError: true);

        if (!IsValidResponse(response))
            return GenericFailureResponse<GenericResponse>();

        return new GenericResponse
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Errors
        };
    }

    /// <summary>
    /// Sends a request to the back-end to create an AutoPay Welcome Letter.
    /// </summary>
    public async Task<GenericResponse> CreateAutoPayWelcomeLetterAsync(WelcomeLetterJobIdRequest request)
    {
        // Unlike the payment calls, this reply's messages are copied from Messages rather than
        // Errors.
        var response = await _wrap.ExAsync(async () => await _householdApi.CreateWelcomeLetterJobId(request), bubbleError: true);

        if (!IsValidResponse(response))
            return GenericFailureResponse<GenericResponse>();

        return new GenericResponse
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages
        };
    }
}
