/*
 * Holds the bridge-request form and the resulting URL for a view. Initialize creates a fresh
 * request for one endorsement type. GetUrlAsync later sends that request, together with the
 * session's signed-in user read under the "User" key, through the bridge service.
 */
using System.Collections.ObjectModel;

using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.EndorsementBridge;
public class EndorsementBridgeViewModel : BaseViewModel, IEndorsementBridgeViewModel
{
	protected readonly IEndorsementBridgeService service;
	protected readonly StateManagerContainer state;

	public EndorsementBridgeViewModel(IEndorsementBridgeService service, StateManagerContainer state)
	{
		this.service = service;
		this.state = state;
	}

	public EndorsementBridgeUrlRequestModel RequestModel { get; set; }

	public string BridgeUrl { get; set; }

	public void Initialize(EndorsementType endorsementType)
	{
		RequestModel = new EndorsementBridgeUrlRequestModel
		{
			Type = endorsementType
		};
	}

	/// <summary>
	/// A call made while busy returns false at once. IsBusy ends equal to the service's success
	/// flag: after success it stays set and true is returned, and after failure it is cleared and
	/// false is returned. In both cases Messages takes the service's messages.
	/// </summary>
	public async Task<bool> GetUrlAsync(int policyId)
	{
		if (IsBusy)
		{
			return false;
		}

		IsBusy = true;

		AuthenticatedUserModel user = await state.Session.GetAsync<AuthenticatedUserModel>("User");

		var response = await service.GetBridgeUrlAsync(user, policyId, RequestModel);
		if (response.Successful)
		{
			BridgeUrl = response.Value;
		}

		IsBusy = response.Successful;
		Messages = new ObservableCollection<string>(response.Messages);
		return IsBusy;
	}
}
