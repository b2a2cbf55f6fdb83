/*
 * Runs the add-vehicle endorsement flow on top of EndorsementViewModel. It loads the vehicle-class
 * and state lookups, collects the VINs already on the policy and, for one state and product
 * version, loads the county list. A VIN lookup fills year, type, make, model and style on
 * RequestModel.AddVehicleRequestModel, then refreshes the make, model and style lists in that
 * order, because each list query uses fields set before it. Lienholders are gathered into the
 * request model's Lienholders list, from lookup results or manual entry, and are sent after the
 * vehicle is added. SubmitAsync acts on the request model's Page: the AddVehicle page creates the
 * vehicle and stores its unit number as VehicleKey, which the VehicleHistory page sends later, and
 * IsBusy stops a submit or VIN lookup from starting while another is running.
 */
using System.Collections.ObjectModel;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Features.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Validation;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements;

/// <summary>
/// Initializes a new instance of the <see cref="AddVehicleViewModel"/> class.
/// </summary>
/// <param name="stateManagerContainer">The state manager container.</param>
/// <param name="lookupService">Lookup service.</param>
/// <param name="serviceOrchestrator">Orchestrator.</param>
/// <param name="validationService">Validation service.</param>
/// <param name="endorsementService">The endorsement service.</param>
/// <param name="appUtilityService">Application utility service.</param>
/// <param name="quoteApi">The quote api.</param>
public class AddVehicleViewModel(
    StateManagerContainer stateManagerContainer,
    ILookupService lookupService,
    IServiceOrchestrator serviceOrchestrator,
    IValidationService validationService,
    IEndorsementService endorsementService,
    IApplicationUtilityService appUtilityService,
    IQuoteApi quoteApi)
    : EndorsementViewModel(
        stateManagerContainer,
        lookupService,
        serviceOrchestrator,
        validationService,
        endorsementService,
        appUtilityService)
{
    /// <summary>
    /// Quote API client. In this class it is used only for the county list request in
    /// InitializeAsync.
    /// </summary>
    private IQuoteApi _quoteApi = quoteApi;

    /// <summary>
    /// The common lists the add vehicle pages start from: vehicle types and states.
    /// </summary>
    private readonly CommonLookupOption _commonLookupToUse = CommonLookupOption.VehicleClass | CommonLookupOption.State;

    /// <summary>
    /// Enumeration of the add vehicle pages.
    /// </summary>
    public enum CurrentPage
    {
        /// <summary>
        /// The garaging address page.
        /// </summary>
        GaragingAddress,

        /// <summary>
        /// The add vehicle page.
        /// </summary>
        AddVehicle,

        /// <summary>
        /// Vehicle history page.
        /// </summary>
        VehicleHistory,

        /// <summary>
        /// additional vehicle page.
        /// </summary>
        AdditionalInfo,
    }

    /// <summary>
    /// Gets or sets the county list.
    /// </summary>
    public List<string> Counties { get; set; } = new List<string>();

    /// <summary>
    /// Gets or sets the makes.
    /// </summary>
    public Collection<LookupItemInfo> Makes { get; set; }

    /// <summary>
    /// Gets or sets the models of the vehicle.
    /// </summary>
    public Collection<LookupItemInfo> Models { get; set; }

    /// <summary>
    /// Gets or sets the styles.
    /// </summary>
    public Collection<LookupItemInfo> Styles { get; set; }

    /// <summary>
    /// Gets or sets the lienholder list.
    /// </summary>
    public Collection<NameAddressInfo> LienholderList { get; set; }

    /// <summary>
    /// Gets or sets the string to be displayed for vehicle make.
    /// </summary>
    public string VinVehicleMakeDisplayName { get; set; }

    /// <summary>
    /// Used to track state of VIN check.
    /// </summary>
    public bool VinVerified;

    /// <summary>
    /// Gets or sets the vehicle id.
    /// </summary>
    public int VehicleId { get; set; }

    /// <inheritdoc/>
    public override async Task InitializeAsync()
    {
        // Runs the base setup before anything below reads Policy or LookupInfo.
        await base.InitializeAsync();

        // A non-null LookupInfo ends the method here, so the lookup call, the VIN list rebuild and
        // the county load are all skipped.
        if (LookupInfo != null)
        {
            return;
        }

        // Vehicle class and state options come back in one call, because _commonLookupToUse
        // combines both flags.
        var response = await _lookupService.GetCommonOptionsAsync(Policy.PolicyNumber, _commonLookupToUse);

        if (response.Successful)
        {
            LookupInfo = response.Value;
        }
        else
        {
            // On failure the service messages are shown, but the method still goes on to build the
            // VIN list and load counties.
            Messages = new ObservableCollection<string>(response.Messages);
        }

        // externalListProvider gets a new list holding every VIN already on the policy, so the
        // list is replaced rather than added to.
        externalListProvider.list = new List<string>();
        foreach (var veh in Policy.AsPolicy().Vehicles)
        {
            externalListProvider.list.Add(veh.VehicleIdentificationNumber);
        }

        //FL needs to populate county.
        if (Policy.State.Equals("FL", StringComparison.OrdinalIgnoreCase) && Policy.ProductVersion.Equals("RAD6", StringComparison.OrdinalIgnoreCase) && Policy.ContactInformation.HomeAddress != null)
        {
            // The county request uses the home address zip code and state, the policy's product
            // and numbers, and the current local time as the effective date.
            var quoteContext = new QuoteContext()
            {
                QuoteType = "Auto",
                ZipCode = Policy.ContactInformation.HomeAddress.ZipCode,
                State = Policy.ContactInformation.HomeAddress.State,
                Product = Policy.Product,
                ProductVersion = Policy.ProductVersion,
                EffectiveDate = DateTime.Now,
                PolicyNumber = Policy.PolicyNumber,
                QuoteNumber = Policy.QuoteNumber,
            };
            var request = await _quoteApi.GetCountyListAsync(quoteContext);
            // A failed county call leaves Counties unchanged and adds no message.
            if (request.IsSuccessStatusCode)
            {
                foreach (var county in request.Content.Items)
                {
                    Counties.Add(county);
                }
            }
        }
    }

    /// <summary>
    /// Submit the add vehicle endorsement to D2C.
    /// </summary>
    /// <returns>Returns true or false if successful.</returns>
    public async Task<bool> SubmitAsync()
    {
        // A call made while a submit or lookup is running returns false and changes no state.
        if (IsBusy)
        {
            return false;
        }

        IsBusy = true;

        // Validation errors end the submit before anything is sent. Otherwise the fields are
        // locked and the state is saved before any service call.
        if (!RequestModel.AddVehicleRequestModel.HasErrors)
        {
            RequestModel.AddVehicleRequestModel.LockFields = true; // Stop PU from changing stuff.

            await SaveStateAsync();
        }
        else
        {
            IsBusy = false;
            return false;
        }

        // Only the AddVehicle and VehicleHistory pages send a request. GaragingAddress,
        // AdditionalInfo or any other page falls to the default and returns false.
        switch (RequestModel.AddVehicleRequestModel.Page)
        {
            case CurrentPage.AddVehicle:
                // The garaging address is read from the default policy that the orchestrator
                // returns, not from the Policy property.
                var policy = await _serviceOrchestrator.GetDefaultPolicyAsync();

                var temp = new EndorsementAddress()
                {
                    Line1 = policy.ContactInformation.GaragingAddress.Address,
                    Line2 = policy.ContactInformation.GaragingAddress.SecondaryAddress,
                    City = policy.ContactInformation.GaragingAddress.City,
                    PostalCode = policy.ContactInformation.GaragingAddress.ZipCode,
                    StateAbbreviation = policy.ContactInformation.GaragingAddress.State,
                    CountryAbbreviation = "US",
                };

                // QuoteNumber.Value and VehicleYear.Value require both values to be set; a null
                // value throws InvalidOperationException. Vehicle type, category, title status,
                // description and the zero annual mileage are fixed; every other field comes from
                // the add vehicle request model.
                var request = new AddVehicleBundleRequest(RequestModel.BundleKey, RequestModel.QuoteNumber.Value)
                {
                    OwnershipStatus = RequestModel.AddVehicleRequestModel.OwnershipStatus,
                    VehicleIdentificationNumber = RequestModel.AddVehicleRequestModel.Vin,
                    Make = RequestModel.AddVehicleRequestModel.VehicleMake,
                    Model = RequestModel.AddVehicleRequestModel.VehicleModel,
                    Style = RequestModel.AddVehicleRequestModel.VehicleStyle,
                    Year = RequestModel.AddVehicleRequestModel.VehicleYear.Value,
                    VehicleType = "PPA",
                    AnnualMileage = 0,
                    PrimaryUse = RequestModel.AddVehicleRequestModel.PrimaryUse,
                    AntiTheft = RequestModel.AddVehicleRequestModel.AntiTheft,
                    GaragingAddress = temp,
                    Category = "PPA",
                    TitleStatus = "R",
                    Description = "No Description Info",
                };

                var response = await _endorsementService.AddVehicleAsync(request);
                if (!response.Successful)
                {
                    Messages = new ObservableCollection<string>(response.Messages);
                    // Successful is false on this path, so this line clears IsBusy and also makes
                    // the method return false.
                    IsBusy = response.Successful;
                    return IsBusy;
                }

                // Lienholders are sent only after the vehicle exists, because each one is attached
                // to the unit number the add call returns. A failed lienholder call stops the
                // submit.
                if (RequestModel.AddVehicleRequestModel.Lienholders.Any())
                {
                    foreach (var lienholder in RequestModel.AddVehicleRequestModel.Lienholders)
                    {
                        // Each lienholder is attached to the last vehicle in the returned bundle's
                        // policy, which is taken to be the vehicle just added. Item1 supplies the
                        // lienholder type and Item2 supplies the name and address.
                        var interestResponse = await _endorsementService.AddAdditionalInterestAsync(
                            RequestModel.BundleKey,
                            RequestModel.QuoteNumber.Value,
                            response.Value.Bundle.Policy.Vehicles.LastOrDefault().UnitNumber,
                            lienholder.Item1,
                            lienholder.Item2.Name,
                            lienholder.Item2.AddressLine1,
                            lienholder.Item2.AddressLine2,
                            lienholder.Item2.City,
                            lienholder.Item2.StateAbbreviation,
                            lienholder.Item2.PostalCode);
                        if (!interestResponse.Successful)
                        {
                            Messages = new ObservableCollection<string>(interestResponse.Messages);
                            IsBusy = false;
                            return false;
                        }
                    }
                }

                // The new vehicle's unit number becomes VehicleKey, and the save that follows
                // stores it so the VehicleHistory submit can refer to this vehicle.
                RequestModel.AddVehicleRequestModel.VehicleKey = response.Value.Bundle.Policy.Vehicles.LastOrDefault().UnitNumber;

                await SaveStateAsync();

                return response.Successful;

            case CurrentPage.VehicleHistory:
                // The history request identifies the vehicle through VehicleKey, which only the
                // AddVehicle submit sets, so that page has to be submitted first.
                var vehicleHistoryRequest = new VehicleHistoryBundleRequest
                {
                    QuoteNumber = RequestModel.QuoteNumber.Value,
                    BundleKey = RequestModel.BundleKey,
                    HasAccident = RequestModel.AddVehicleRequestModel.HasHadAccident,
                    HasBrandedTitle = RequestModel.AddVehicleRequestModel.HasSalvageTitle,
                    VehicleKey = RequestModel.AddVehicleRequestModel.VehicleKey,
                    TitleDuration = RequestModel.AddVehicleRequestModel.TitleLength,
                };

                var vehicleHistoryResponse = await _endorsementService.AddVehicleHistoryAsync(vehicleHistoryRequest);
                // On failure the service messages replace Messages and IsBusy is cleared before
                // false is returned.
                if (!vehicleHistoryResponse.Successful)
                {
                    Messages = new ObservableCollection<string>(vehicleHistoryResponse.Messages);
                    IsBusy = false;
                    return vehicleHistoryResponse.Successful;
                }

                return vehicleHistoryResponse.Successful;

            default:
                return false;
        }
    }

    /// <summary>
    /// Attempts to verify a given vin and populate add vehicle page fields.
    /// </summary>
    /// <returns>Task.</returns>
    public async Task<bool> LookupVehicleByVIN()
    {
        // A call made while busy returns false and leaves the current messages in place.
        if (IsBusy)
        {
            return false;
        }

        IsBusy = true;

        // Earlier messages are cleared so that only this lookup's results show.
        Messages = new ObservableCollection<string>();

        var response = await _lookupService.LookupVehicleByVINAsync(Policy.PolicyNumber, RequestModel.AddVehicleRequestModel.Vin);
        if (response.Successful)
        {
            // A result with a "Commercial Truck" vehicle class is refused. A message is added,
            // IsBusy is cleared, and false is returned through IsBusy.
            if (response.Value.VehicleClasses.Any(i => i.DisplayName == "Commercial Truck"))
            {
                Messages.Add("Unable to look up this VIN");
                IsBusy = false;
                return IsBusy;
            }

            // The year is parsed from the Category of the first style item. Convert.ToInt32 throws
            // FormatException on text that is not an integer.
            var year = Convert.ToInt32(response.Value[CommonLookupOption.VehicleStyle].FirstOrDefault().Category);

            RequestModel.AddVehicleRequestModel.VehicleYear = year;
            // Each field takes the Key of the first item in its lookup group.
            RequestModel.AddVehicleRequestModel.VehicleType = response.Value[CommonLookupOption.VehicleClass].FirstOrDefault().Key;
            RequestModel.AddVehicleRequestModel.VehicleMake = response.Value[CommonLookupOption.VehicleMake].FirstOrDefault().Key;
            RequestModel.AddVehicleRequestModel.VehicleModel = response.Value[CommonLookupOption.VehicleModel].FirstOrDefault().Key;
            RequestModel.AddVehicleRequestModel.VehicleStyle = response.Value[CommonLookupOption.VehicleStyle].FirstOrDefault().Key;

            // The make's display name is kept separately from its key so the make found from the
            // VIN can be shown.
            VinVehicleMakeDisplayName = response.Value[CommonLookupOption.VehicleMake].FirstOrDefault().DisplayName;
            VinVerified = true;

            // The lists refresh in make, model, style order. Each query adds one more of the
            // fields set above, so models need the make and styles need the model.
            await GetVehicleMakes();
            await GetVehicleModels();
            await GetVehicleStyles();
        }
        else if (response.Messages.Any())
        {
            // A failure with no messages leaves Messages empty, as cleared above.
            Messages = new ObservableCollection<string>(response.Messages);
        }

        IsBusy = false;
        // IsBusy is cleared on both the success and failure paths, and the lookup result is
        // returned.
        return response.Successful;
    }

    /// <summary>
    /// Gets a List of vehicle makes and populates MakeText.
    /// </summary>
    /// <returns>Task.</returns>
    public async Task GetVehicleMakes()
    {
        // HO policies always query with a fixed vehicle class string, which overwrites whatever
        // VehicleClass held before.
        if (Policy.Type == PolicyTypeEnum.HO)
        {
            RequestModel.AddVehicleRequestModel.VehicleClass = "Auto, Pickup/Van/SUV";
        }

        // The makes depend on year and class. VehicleYear must have a value, or .Value throws.
        var makes = await _lookupService.GetVehicleMakesAsync(Policy.PolicyNumber, RequestModel.AddVehicleRequestModel.VehicleYear.Value, RequestModel.AddVehicleRequestModel.VehicleClass);
        // A failed lookup keeps the previous list.
        if (makes.Successful)
        {
            Makes = new Collection<LookupItemInfo>(makes.Value[CommonLookupOption.VehicleMake]);
        }
    }

    /// <summary>
    /// Gets a List of vehicle models and populates ModelText.
    /// </summary>
    /// <returns>Task.</returns>
    public async Task GetVehicleModels()
    {
        // Applies the same HO class override as GetVehicleMakes, so a direct call to this method
        // still uses the fixed class.
        if (Policy.Type == PolicyTypeEnum.HO)
        {
            RequestModel.AddVehicleRequestModel.VehicleClass = "Auto, Pickup/Van/SUV";
        }

        // The models are narrowed by year, class and the currently selected make.
        var models = await _lookupService.GetVehicleModelsAsync(Policy.PolicyNumber, RequestModel.AddVehicleRequestModel.VehicleYear.Value, RequestModel.AddVehicleRequestModel.VehicleClass, RequestModel.AddVehicleRequestModel.VehicleMake);
        if (models.Successful)
        {
            Models = new Collection<LookupItemInfo>(models.Value[CommonLookupOption.VehicleModel]);
        }
    }

    /// <summary>
    /// Gets a List of vehicle styles and populates StyleText.
    /// </summary>
    /// <returns>Task.</returns>
    public async Task GetVehicleStyles()
    {
        // This method has no HO override and uses VehicleClass as it is at call time. After
        // GetVehicleMakes or GetVehicleModels has run, that is the fixed HO value for HO policies.
        var styles = await _lookupService.GetVehicleStylesAsync(Policy.PolicyNumber, RequestModel.AddVehicleRequestModel.VehicleYear.Value, RequestModel.AddVehicleRequestModel.VehicleClass, RequestModel.AddVehicleRequestModel.VehicleMake, RequestModel.AddVehicleRequestModel.VehicleModel);
        if (styles.Successful)
        {
            Styles = new Collection<LookupItemInfo>(styles.Value[CommonLookupOption.VehicleStyle]);
        }
    }

    /// <summary>
    /// Gets the lienholders.
    /// </summary>
    /// <returns>Task.</returns>
    public async Task<ValueResponse<LienholderLookupResponse>> GetLienholders()
    {
        var response = await _lookupService.GetLienholdersAsync("bank");
        // The bank list replaces LienholderList. The union and Fin lists are appended only when
        // the bank call succeeds; a failed bank call can leave LienholderList null.
        LienholderList = response.Value?.Content;

        if (response.Successful)
        {
            var responseU = await _lookupService.GetLienholdersAsync("union");
            if (responseU.Successful)
            {
                foreach (var item in responseU.Value.Content)
                {
                    LienholderList.Add(item);
                }
            }

            var responseF = await _lookupService.GetLienholdersAsync("Fin");
            if (responseF.Successful)
            {
                foreach (var item in responseF.Value.Content)
                {
                    LienholderList.Add(item);
                }
            }
        }

        // Only the bank response is returned. A failed union or Fin call shows up only as missing
        // entries in LienholderList.
        return response;
    }

    /// <summary>
    /// Adds the selected lienholder.
    /// </summary>
    /// <param name="Interest">Lienholder.</param>
    public void AddSelectedLienholder(NameAddressInfo Interest)
    {
        // With a null Lienholders list the selection is not added. The pair records whatever
        // LienHolderType is set at the time of the call.
        if (RequestModel.AddVehicleRequestModel.Lienholders != null)
        {
            RequestModel.AddVehicleRequestModel.Lienholders.Add((RequestModel.AddVehicleRequestModel.LienHolderType, Interest));
        }
    }

    /// <summary>
    /// Removes the selected lienholder.
    /// </summary>
    /// <param name="value">Lienholder.</param>
    /// <returns>Task.</returns>
    public async Task RemoveSelectedLienholder((string lienHolderType, NameAddressInfo lienholder) value)
    {
        // This list is passed to the removal service with no items.
        var list = new List<int>();
        // counter becomes the one-based position of the first lienholder whose name matches. For
        // names A, B, C, removing B stops at 2. If nothing matches it ends at count plus one, and
        // with a null list it stays at 1.
        int counter = 1;
        if (RequestModel.AddVehicleRequestModel.Lienholders != null)
        {
            bool found = false;
            foreach (var item in RequestModel.AddVehicleRequestModel.Lienholders)
            {
                if (!found)
                {
                    // Entries are matched by Name alone, and once found is set, later entries no
                    // longer change counter.
                    if (item.Item2.Name != value.lienholder.Name)
                    {
                        counter++;
                    }
                    else
                    {
                        found = true;
                    }
                }
            }
        }

        // The service receives the computed position, the type from the passed pair, and the empty
        // list.
        var response = await _endorsementService.RemoveAdditionalInterestAsync(
            RequestModel.BundleKey,
            RequestModel.QuoteNumber.Value,
            counter,
            value.lienHolderType,
            list);

        if (response.Successful)
        {
            // The local entry is removed only after the service succeeds. Remove uses tuple
            // equality, which compares the type string and the NameAddressInfo with their default
            // equality.
            RequestModel.AddVehicleRequestModel.Lienholders.Remove(value);
        }
    }

    /// <summary>
    /// Add manual lienholder.
    /// </summary>
    public void AddManualLienholder()
    {
        // Name, address and zip code are required; city and state may be null and are copied as
        // they are.
        if (RequestModel.AddVehicleRequestModel.LienholderName != null && RequestModel.AddVehicleRequestModel.LienholderAddress != null && RequestModel.AddVehicleRequestModel.LienholderZip != null)
        {
            if (RequestModel.AddVehicleRequestModel.LienholderAptNumber == null)
            {
                // A missing apartment number is stored as an empty string, both on the request
                // model and in AddressLine2.
                RequestModel.AddVehicleRequestModel.LienholderAptNumber = string.Empty;
            }

            var item = new NameAddressInfo()
            {
                Name = RequestModel.AddVehicleRequestModel.LienholderName,
                AddressLine1 = RequestModel.AddVehicleRequestModel.LienholderAddress,
                AddressLine2 = RequestModel.AddVehicleRequestModel.LienholderAptNumber,
                City = RequestModel.AddVehicleRequestModel.LienholderCity,
                PostalCode = RequestModel.AddVehicleRequestModel.LienholderZip,
                StateAbbreviation = RequestModel.AddVehicleRequestModel.LienholderState,
            };

            // The manual entry is paired with the LienHolderType currently selected, the same way
            // AddSelectedLienholder pairs a selection.
            RequestModel.AddVehicleRequestModel.Lienholders.Add((RequestModel.AddVehicleRequestModel.LienHolderType, item));
        }
    }

    /// <summary>
    /// Is Quote Rad6.
    /// </summary>
    /// <returns>bool..</returns>
    public bool IsRad6()
    {
        // An exact, case-sensitive comparison, unlike the ignore-case product version check in
        // InitializeAsync.
        return Policy.ProductVersion == "RAD6";
    }

    /// <summary>
    /// Is Quote RAd5.
    /// </summary>
    /// <returns>bool..</returns>
    public bool IsRad5()
    {
        // An exact, case-sensitive match on the product version string.
        return Policy.ProductVersion == "RAD5";
    }

    /// <summary>
    /// Hides the route.
    /// </summary>
    /// <returns>Boolean.</returns>
    public bool HideRoute()
    {
        // Returns true only when PlanCode matches none of the three codes, compared ignoring case.
        // A null PlanCode throws NullReferenceException.
        return
            !Policy.PlanCode.Equals("hf", StringComparison.OrdinalIgnoreCase) &&
            !Policy.PlanCode.Equals("r", StringComparison.OrdinalIgnoreCase) &&
            !Policy.PlanCode.Equals("f4", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Shows the lienholder if financed or if making payments.
    /// </summary>
    /// <returns>Boolean.</returns>
    public bool ShouldShowLienholder()
    {
        // True when the ownership status is exactly "FIN" (case-sensitive) or the payments flag is
        // set. The same status value is sent as OwnershipStatus in SubmitAsync.
        return RequestModel.AddVehicleRequestModel.OwnershipStatus == "FIN" || RequestModel.AddVehicleRequestModel.IsMakingPayments;
    }
}
