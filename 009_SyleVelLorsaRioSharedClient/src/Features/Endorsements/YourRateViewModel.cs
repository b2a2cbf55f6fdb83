/*
 * Drives the rate step of an endorsement. On initialization it loads active and available
 * coverages, applies any user-entered coverages, rates the bundle and reads its billing summary,
 * then checks for a physical-damage moratorium. Coverage edits go through SaveCoverage, which
 * applies one coverage, validates the bundle and reloads it. OnSubmit validates and finishes the
 * bundle, then commits it in a second call when required. Every step shares IsBusy as a reentry
 * guard and Messages as user-facing output, and returns false when it stops early.
 */
using System.Collections.ObjectModel;

using AutoMapper;

using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;
using SyleVel.LorsaRio.Shared.Client.Features.Validation;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements;
public class YourRateViewModel : EndorsementViewModel
{
	protected readonly ICoveragesService _coveragesService;

	public List<CoverageModel> ActivePolicyCoverages { get; set; }
	public List<CoverageModel> ActiveAncillaryCoverages { get; set; }
	public List<CoverageModel> ActiveVehicleCoverages { get; set; }

	/// <summary>
	/// PolicyRates and BillingSummary start as empty instances, so they are non-null until the
	/// first rating replaces them.
	/// </summary>
	public PolicyRateChangeInfo PolicyRates { get; set; } = new();

	public PolicyCoverageInfo AvailablePolicyCoverages { get; set; }
	public VehicleCoverageCollection AvailableVehicleCoverages { get; set; }

	public BillingSummaryBundleInfo BillingSummary { get; set; } = new();

	public bool IsFinal { get; set; }

	/// <summary>
	/// Cleared when rating starts and set by SaveCoverage, so it is true once coverages have been
	/// applied after the last rating began.
	/// </summary>
	public bool IsDirty { get; set; }

	public bool HasRates { get; set; }

	public EndorsementBundle Bundle { get; set; }

	public bool HasValidationErrors { get; set; }

	public bool HasPhysicalDamageRestriction { get; set; }

	public YourRateViewModel(StateManagerContainer stateManagerContainer,
		ILookupService lookupService,
		IServiceOrchestrator serviceOrchestrator,
		IValidationService validationService,
		IEndorsementService endorsementService,
		ICoveragesService coveragesService,
		IApplicationUtilityService appUtilityService) : base(stateManagerContainer, lookupService, serviceOrchestrator, validationService, endorsementService, appUtilityService)
	{
		_coveragesService = coveragesService;
	}

	/// <summary>
	/// The loads run in this order because GetRateLookups matches user coverages against
	/// ActiveVehicleCoverages. Each helper returns early while IsBusy is set, and the final check
	/// clears any flag still left.
	/// </summary>
	public override async Task InitializeAsync()
	{
		await base.InitializeAsync();

		RequestModel.YourRateRequestModel.Coverages = new List<EndorsementCoverageInfo>();

		await GetActiveCoverages();

		await GetAvailableCoverages();

		await GetRateLookups();

		ValueResponse<bool> isMoratoriumResult = await _endorsementService.GetIsMoratoriumAsync(this.Policy.State, this.Policy.ContactInformation.HomeAddress.ZipCode);
		if (isMoratoriumResult.Successful)
		{
			HasPhysicalDamageRestriction = isMoratoriumResult.Value;
		}

		if (IsBusy)
		{
			IsBusy = false;
		}
	}

	/// <summary>
	/// Submit endorsement
	/// </summary>
	/// <returns></returns>
	public async Task<bool> OnSubmit()
	{
		if (IsBusy)
		{
			return false;
		}

		IsBusy = true;
		Messages.Clear();

		// State is saved and the pending-commit flag is stored in session before any bundle call,
		// so both are in place even if a later step stops.
		await SaveStateAsync();

		await _stateManagerContainer.Session.SetAsync("HasPendingCommitCall", true);

		await _endorsementService.GetUnderwritingQuestionsAsync(this.RequestModel.BundleKey);
		await _endorsementService.SaveUnderwritingQuestionsAsync(this.RequestModel.BundleKey, this.RequestModel.QuoteNumber.Value, this.RequestModel.EndorsementUnderwritingRequestModel.UnderwritingQuestions);

		ValueResponse<ValidateBundleResponse> validateResponse = await _endorsementService.ValidateBundleAsync(RequestModel.BundleKey, EvaluationContextOption.WrapUp);

		// Any stop rule blocks submission. Messages becomes the validation messages plus each
		// distinct stop description, and false is returned.
		if (!validateResponse.Successful || validateResponse.Value.Value.Any(i => i.IsStop))
		{
			HasValidationErrors = true;
			Messages = new ObservableCollection<string>(validateResponse.Value.Messages);
			foreach (EvaluatedRuleInfo stopResults in validateResponse.Value.Value)
			{
				if (stopResults.IsStop && !Messages.Contains(stopResults.Description))
				{
					Messages.Add(stopResults.Description);
				}
			}
			IsBusy = false;
			return IsBusy;
		}
		else
		{
			HasValidationErrors = false;
		}

		// This first finish call never commits. ApproveNewIncidents is true only once
		// NewIncidentReported holds a value, and the failure branch below sets it. So a submit
		// that surfaces new incidents fails once and copies them into the add-driver model, and a
		// repeat submit approves them.
		var first = await _endorsementService.FinishBundleAsync(new FinishEndorsementBundleRequest(RequestModel.BundleKey)
		{
			ApproveNewIncidents = RequestModel.AddDriverRequestModel.NewIncidentReported.HasValue,
			IsCommit = false
		});
		if (!first.Successful)
		{
			if (first.Value.NewIncidentReported)
			{
				RequestModel.AddDriverRequestModel.NewIncidentReported = true;
				RequestModel.AddDriverRequestModel.DriverIncidents = new List<DriverViolation>();
				// Incidents come from the last driver in the returned bundle's policy. Each
				// becomes a DriverViolation with the key as category, plus the code and the
				// reported date.
				foreach (EndorsementIncident x in first.Value.Bundle.Policy.Drivers.LastOrDefault().Incidents)
				{
					RequestModel.AddDriverRequestModel.DriverIncidents.Add(new DriverViolation
					{
						Category = x.Key,
						Code = x.Code,
						Date = x.Reported
					});
				}
			}
			else
			{
				Messages = new ObservableCollection<string>(first.Value.Messages);
				IsBusy = false;
				return IsBusy;
			}
			Messages = new ObservableCollection<string>(first.Value.Messages);
			IsBusy = false;
			return IsBusy;
		}

		bool isCommit;
		// Commit is forced for removals and when payment today is explicitly declined. Otherwise
		// it happens only when the down payment is zero or less. For example, an AddVehicle paying
		// today with a 25.00 down payment gives isCommit false, so the method returns true after
		// the non-committing finish and leaves IsBusy set.
		if (RequestModel.Type != EndorsementType.RemoveVehicle
			&& RequestModel.Type != EndorsementType.RemoveDriver
			&& RequestModel.YourRateRequestModel.IsMakingPaymentToday != false)
		{
			isCommit = BillingSummary.DownPayment <= 0m;
		}
		else
		{
			isCommit = true;
		}

		if (isCommit)
		{
			// The committing call approves incidents unconditionally, since the non-committing
			// call has already succeeded.
			var second = await _endorsementService.FinishBundleAsync(new FinishEndorsementBundleRequest(RequestModel.BundleKey)
			{
				ApproveNewIncidents = true,
				IsCommit = isCommit
			});
			if (!second.Successful)
			{
				Messages = new ObservableCollection<string>(second.Value.Messages);
				IsBusy = false;
				return IsBusy;
			}
		}

		return true;

	}

	/// <summary>
	/// Returns a collection of coverages that are currently on the customers policy
	/// </summary>
	/// <returns>Bool</returns>
	protected async Task<bool> GetActiveCoverages()
	{
		// This loader never sets IsBusy, yet it clears the flag on both paths. A failure replaces
		// Messages and returns false.
		if (IsBusy)
		{
			return false;
		}
		Messages.Clear();

		var response = await _coveragesService.GetActiveCoveragesAsync(this.Policy.PolicyId);
		if (response.Successful)
		{
			this.ActivePolicyCoverages = response.Value.Policy;
			this.ActiveAncillaryCoverages = response.Value.Ancillary;
			this.ActiveVehicleCoverages = response.Value.Vehicle;
			IsBusy = false;
			return response.Successful;
		}
		else
		{
			this.Messages = new ObservableCollection<string>(response.Messages);
			IsBusy = false;
			return IsBusy;
		}
	}

	/// <summary>
	/// Returns a collection of coverages that can be added to the customers policy
	/// </summary>
	/// <returns>Bool</returns>
	protected async Task<bool> GetAvailableCoverages()
	{
		if (IsBusy)
		{
			return false;
		}
		IsBusy = true;
		Messages.Clear();

		// Keyed by the bundle rather than by the policy id used for active coverages. A failure
		// replaces Messages and returns false.
		var response = await _endorsementService.GetAvailableCoveragesAsync(new AvailableCoveragesBundleRequest(this.RequestModel.BundleKey));
		if (response.Successful)
		{
			this.AvailablePolicyCoverages = response.Value.Policy;
			this.AvailableVehicleCoverages = response.Value.Vehicles;
			IsBusy = false;
			return response.Successful;
		}
		else
		{
			this.Messages = new ObservableCollection<string>(response.Messages);
			IsBusy = false;
			return IsBusy;
		}
	}

	/// <summary>
	/// this api call triggers an in-progress endorsement to rate again.
	/// </summary>
	/// <returns></returns>
	public async Task<bool> GetRateLookups()
	{
		// Pushes user-entered coverages first, then requests the rate change and the billing
		// summary. A failed response without Info in either call ends with HasRates false and a
		// false result.
		if (IsBusy)
		{
			return false;
		}
		IsBusy = true;
		IsDirty = false;
		Messages.Clear();

		if (RequestModel.YourRateRequestModel.UserInputCoverage != null
			&& RequestModel.YourRateRequestModel.UserInputCoverage.Any())
		{
			try
			{
				ApplyCoveragesBundleRequest ap = new ApplyCoveragesBundleRequest();
				ap.BundleKey = RequestModel.BundleKey;
				ap.QuoteNumber = RequestModel.QuoteNumber.Value;
				foreach (var coverage in RequestModel.YourRateRequestModel?.UserInputCoverage)
				{
					if (coverage != null)
					{
						// A coverage counts as existing when an active vehicle coverage has the
						// same name and a unit number equal to the coverage's vehicle key.
						bool exists = ActiveVehicleCoverages.Any(i => i.Name == coverage.Name
																	&& i.UnitNumber == coverage.VehicleKey);

						if (exists)
						{
							// Existing coverages get Add when the parsed limit is positive and
							// Remove otherwise: "500" gives Add and "0" gives Remove. A new
							// coverage is saved with action None only above 2999, so "3000" is
							// saved and "2500" is skipped.
							if (int.Parse(coverage.Limit) > 0)
							{
								coverage.Action = EndorsementCoverageAction.Add;
							}
							else
							{
								coverage.Action = EndorsementCoverageAction.Remove;
							}
							// SaveCoverage returns early while IsBusy is set, so the flag is
							// cleared before each save. SaveCoverage clears it again when it
							// finishes.
							IsBusy = false;
							await SaveCoverage(coverage);
						}
						else if (int.Parse(coverage.Limit) > 2999)
						{
							coverage.Action = EndorsementCoverageAction.None;
							IsBusy = false;
							await SaveCoverage(coverage);
						}
					}
				}
			}
			catch (Exception) { }
		}

		var response = await _endorsementService.GetEndorsementRateChangeAsync(this.RequestModel.BundleKey, RequestModel.QuoteNumber.Value);
		if (!response.Successful)
		{
			this.Messages = new ObservableCollection<string>(response.Messages);

			if (response.Value.Info == null)
			{
				HasRates = false;
				IsBusy = false;
				return IsBusy;
			}

			// When a failed rating still returns Info, the bundle is validated in the Rate
			// context. Distinct stop descriptions are appended, or a generic message when no stop
			// rule fired. PolicyRates is still taken from that Info afterwards.
			ValueResponse<ValidateBundleResponse> validateResponse = await _endorsementService.ValidateBundleAsync(RequestModel.BundleKey, EvaluationContextOption.Rate);

			if (!validateResponse.Successful || validateResponse.Value.Value.Any(i => i.IsStop))
			{
				HasValidationErrors = true;
				foreach (EvaluatedRuleInfo stopResults in validateResponse.Value.Value)
				{
					if (stopResults.IsStop && !Messages.Contains(stopResults.Description))
					{
						Messages.Add(stopResults.Description);
					}
				}
			}
			else
			{
				Messages.Add("Unexpected Error we are unable to Rate at this time.");
				HasValidationErrors = false;
			}

		}

		PolicyRates = response.Value.Info;

		var billingSummaryRequest = new BillingSummaryBundleRequest(RequestModel.BundleKey);
		// The session user supplies the user name and, as UserKey, the employee number.
		AuthenticatedUserModel user = await _stateManagerContainer.Session.GetAsync<AuthenticatedUserModel>("User");
		billingSummaryRequest.UserName = user.UserName;
		billingSummaryRequest.UserKey = user.EmployeeNumber;
		var billingSummaryResponse = await _endorsementService.GetBillingSummaryAsync(billingSummaryRequest);
		if (!billingSummaryResponse.Successful)
		{
			Messages = new ObservableCollection<string>(billingSummaryResponse.Messages);
			Messages.Add("Unexpected Error we are unable to Rate at this time.");
		

			// A failed billing summary that still carries Info is kept. HasRates becomes true,
			// while the method returns false with the error messages.
			if (billingSummaryResponse.Value.Info == null)
			{
				HasRates = false;
				IsBusy = false;
				return IsBusy;
			}
		}

		BillingSummary = billingSummaryResponse.Value.Info;
		HasRates = true;
		IsBusy = false;
		return billingSummaryResponse.Successful;
	}

	/// <summary>
	/// Applies a single coverage, then validates in the CoveragesNewRate context even when the
	/// apply failed. A stop rule replaces Messages with the validation output and returns false.
	/// Otherwise the bundle is reloaded and the apply result is returned, keeping any apply error
	/// messages.
	/// </summary>
	public async Task<bool> SaveCoverage(EndorsementCoverageInfo Coverage)
	{
		if (IsBusy)
		{
			return false;
		}
		IsBusy = true;
		IsDirty = true;
		Messages.Clear();

		ApplyCoveragesBundleRequest request = new ApplyCoveragesBundleRequest
		{
			BundleKey = this.RequestModel.BundleKey,
			QuoteNumber = RequestModel.QuoteNumber.Value
		};

		request.Coverages.Add(Coverage);

		var response = await _endorsementService.ApplyCoveragesAsync(request);
		if (!response.Successful)
		{
			this.Messages = new ObservableCollection<string>(response.Messages);
		}

		ValueResponse<ValidateBundleResponse> validateResponse = await _endorsementService.ValidateBundleAsync(RequestModel.BundleKey, EvaluationContextOption.CoveragesNewRate);

		if (!validateResponse.Successful || validateResponse.Value.Value.Any(i => i.IsStop))
		{
			HasValidationErrors = true;
			this.Messages = new ObservableCollection<string>(validateResponse.Value.Messages);
			foreach (EvaluatedRuleInfo stopResults in validateResponse.Value.Value)
			{
				if (stopResults.IsStop && !Messages.Contains(stopResults.Description))
				{
					Messages.Add(stopResults.Description);
				}
			}
			IsBusy = false;
			return IsBusy;
		}

		await GetBundleAsync();

		HasValidationErrors = false;
		IsBusy = false;
		return response.Successful;
	}

	/// <summary>
	/// Stores the refreshed bundle on the view model and returns the full response, so callers can
	/// read its status.
	/// </summary>
	public async Task<ValueResponse<BundleResponse>> GetBundleAsync()
	{
		var response = await _endorsementService.GetBundleAsync(this.RequestModel.BundleKey);
		this.Bundle = response.Value.Bundle;
		return response;
	}

}
