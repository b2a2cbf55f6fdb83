/*
 * Wraps the endorsement-bridge API for client code. Each method sends one API call through the
 * injected call wrapper and checks the wrapped response with the base class. A response that fails
 * the check becomes a generic failure. Otherwise the result is turned into a ValueResponse: the
 * eligibility flag, or the bridge URL with the API's own success flag and messages.
 */
using AutoMapper;

using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Request;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.EndorsementBridge;
public class EndorsementBridgeService : BaseService, IEndorsementBridgeService
{
	private readonly IEndorsementBridgeApi _api;
	protected readonly IApiCallWrapper _wrap;

	public EndorsementBridgeService(
		IEndorsementBridgeApi api,
		IApiCallWrapper callWrapper
	)  
	{
		this._api = api;
		_wrap = callWrapper;
	}

	public async Task<ValueResponse<bool>> IsPolicyEligibleForEndorsements(string policyNumber)
	{
		var response = await _wrap.ExAsync(async () =>
		{
			return await _api.IsPolicyEligibleForEndorsementsAsync(policyNumber);
		});

		// Content is read only after this check passes, so a rejected call never reaches the
		// mapping below.
		if (!IsValidResponse(response))
		{
			return GenericFailureResponse<ValueResponse<bool>>();
		}

		return new ValueResponse<bool>
		{
			Successful = true,
			Value = response.Content
		};
	}

    public async Task<ValueResponse<string>> GetBridgeUrlAsync(AuthenticatedUserModel user, int policyId, EndorsementBridgeUrlRequestModel request)
	{
		var response = await _wrap.ExAsync(async () =>
		{
			// EffectiveDate and IsQuoteOnly must hold values here, because reading Value of an
			// empty nullable throws InvalidOperationException. The destination name, grant type
			// and scope are fixed, and the grant type follows the OAuth client-credentials form.
			return await _api.GetBridgeUrlAsync(new GetBridgeURLRequest
			{
				UserName = user.UserName,
				EmployeeNumber = user.EmployeeNumber,
				PolicyId = policyId,
				SourceAppName = request.SourceAppName,
				SourceAppReturnUrl = request.CallbackUrl,
				DestinationAppName = "NPS",
				DestinationAppUrl = request.DestinationUrl,
				GrantType = "client_credentials",
				Scope = "pl-webforms-sso",
				EndmtEffDate = request.EffectiveDate.Value,
				IsQuoteOlnyEndorsement = request.IsQuoteOnly.Value,
				EndorsementType = request.Type,
				IsMasterAgent = user.Claims.HasFlag(UserClaim.InternalAgent)
			});
		});

		if (!IsValidResponse(response))
		{
			return GenericFailureResponse<ValueResponse<string>>();
		}

		// Success mirrors the API's own flag, so a response that passed the wrapper check can
		// still report failure through its messages.
		return new ValueResponse<string>
		{
			Successful = response.Content.Successful,
			Messages = response.Content.Messages,
			Value = response.Content.BridgeURL
		};
	}
}
