// Back-end stand-in for the app's REST API: the lookup routes the shared client's ILookupService,
// IValidationService and IAgentProfileLookupService call (ILookupApi, IQuoteApi's lookups,
// IValidationApi, IAgentProfileApi), answered from lookups.json: states, counties, ZIP codes, vehicles,
// options, lienholders, discounts, themes, phone numbers, firms and agents. ILookupApi's models are
// Json.NET's, so its two routes read and write with Json.NET.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using SyleVel.LorsaRio.ExternalServices.Validations;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.AgentContracts;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Click2Chat;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Nada;
using SyleVel.LorsaRio.Models.BusinessEntity.Validation;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.Standard.Models.Api.Discount;
using SyleVel.Standard.Models.Api.Partner;
using SyleVel.Standard.Models.Api.VehicleData;
using StandardAddress = SyleVel.Standard.Models.Common.Address;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class LookupRoutes
{
    /// <summary>The options of the common lookups that come straight from lookups.json's options.</summary>
    private static readonly Dictionary<CommonLookupOption, string> OptionNames = new()
    {
        [CommonLookupOption.MaritalStatus] = "MaritalStatus", [CommonLookupOption.RelationshipStatus] = "Relationship",
        [CommonLookupOption.DriverStatus] = "DriverStatus_Ecomm", [CommonLookupOption.DriverLicenseStatus] = "LicenseStatus_Ecomm",
        [CommonLookupOption.OwnershipType] = "Ownership", [CommonLookupOption.Antitheft] = "AntiTheft", [CommonLookupOption.VehicleClass] = "VehicleClass",
    };

    public static void Map(WebApplication app, Store store)
    {
        var data = store.Lookups;
        app.MapGet("/Lookup/GetCommonOptions", async (HttpRequest request) =>
            NewtonsoftJson(CommonOptions(store, JsonConvert.DeserializeObject<CommonLookupInfoRequest>(await new StreamReader(request.Body).ReadToEndAsync()))));
        app.MapGet("/Lookup/LienholderLookup", (string search) => NewtonsoftJson(new
        {
            Successful = true, Messages = new List<string>(),
            Content = data.Lienholders.Where(l => string.IsNullOrWhiteSpace(search) || l.Name.Contains(search.Trim(), StringComparison.OrdinalIgnoreCase))
                .Select(l => new NameAddressInfo { Name = l.Name, AddressLine1 = l.AddressLine1, City = l.City, StateAbbreviation = l.State, PostalCode = l.ZipCode })
        }));

        app.MapPost("/Sales/QuoteLookup/GetPriorLiabilityLimits", (QuoteContext context) => data.State(StateOf(store, context)) is { } state
            ? Value(new PriorLiabilityLimits { PriorLimits = data.PriorLimits.ToList(), DefaultLimit = state.DefaultPriorLimit })
            : ValueResponse<PriorLiabilityLimits>.AsFailure(UnknownState));
        app.MapPost("/Sales/QuoteLookup/GetStateList", (QuoteContext context) => List(data.States.Select(s => Pair(s.Code, s.Name))));
        app.MapPost("/Sales/QuoteLookup/GetCountyList", (QuoteContext context) => data.State(StateOf(store, context)) is { } state
            ? List(state.Counties) : ListResponse<string>.AsFailure(UnknownState));
        app.MapPost("/Sales/QuoteLookup/GetGeneralAvailabilityOptions", (QuoteContext context, string pageName, string fieldName, HeaderMode headerMode) =>
            Options(data, fieldName, headerMode));
        app.MapPost("/Sales/QuoteLookup/GetPrimaryUseOptions", (QuoteContext context, string vehicleCategory) => data.PrimaryUses.TryGetValue(vehicleCategory ?? "", out var uses)
            ? List(uses) : ListResponse<KeyValuePair<string, string>>.AsFailure($"No primary uses for the category {vehicleCategory}."));
        app.MapPost("/Sales/QuoteLookup/GetAnnualUsage", (QuoteContext context) => List(data.AnnualUsages));
        app.MapPost("/Sales/QuoteLookup/GetAdditionalInterestTypes", (QuoteContext context) => List(data.AdditionalInterestTypes));
        app.MapPost("/Sales/QuoteRate/GetProhibitedRisks", (QuoteContext context) => data.State(StateOf(store, context)) is { } state
            ? Value(state.ProhibitedRisks) : ValueResponse<Dictionary<string, List<string>>>.AsFailure(UnknownState));
        app.MapPost("/Sales/QuoteRate/GetConsumerReportMessage", (QuoteContext context) => data.State(StateOf(store, context)) is { } state
            ? Value(state.ConsumerReportMessage) : ValueResponse<string>.AsFailure(UnknownState));

        app.MapPost("/Sales/Quote/GetAvailableMoneySavers", (QuoteContext context) => data.State(StateOf(store, context)) is { } state
            ? Value(new MoneySaverOptionsApiResponse
            {
                Heading = $"Ways to save in {state.Name}",
                Options = Discounts(data, state).Select((d, i) => new MoneySaverOption { Name = d.DiscountID, Label = d.DiscountName, DisplayOrder = (short)(i + 1), DefaultValue = "N" }).ToList()
            })
            : ValueResponse<MoneySaverOptionsApiResponse>.AsFailure(UnknownState));
        app.MapPost("/Sales/Quote/GetAllAvailableDiscounts", (QuoteContext context) => data.State(StateOf(store, context)) is { } state
            ? Value(Discounts(data, state).Cast<QuoteAvailableDiscount>().ToList()) : ValueResponse<List<QuoteAvailableDiscount>>.AsFailure(UnknownState));
        app.MapPost("/Sales/Quote/GetIsDiscountAvailable", (QuoteContext context, string discountID) => data.State(StateOf(store, context)) is { } state
            ? Value(state.Discounts.Contains(discountID)) : ValueResponse<bool>.AsFailure(UnknownState));
        app.MapGet("/Sales/Quote/GetTheme", (string theme, string product = null, string state = null, string planCode = null) =>
            data.Themes.FirstOrDefault(t => Same(t.Name, theme)) is { } found ? Value<GetThemeApiResponse>(found) : ValueResponse<GetThemeApiResponse>.AsFailure($"Unknown theme {theme}."));
        app.MapGet("/Sales/Quote/GetContactPhoneNumber", (string department, string planCode = null, string mediaCode = null, string theme = null) => Phone(data, department, theme));
        app.MapPost("/Sales/Quote/GetFraudPhoneNumber", (QuoteContext context, string department) => Phone(data, department, context.Theme));
        app.MapPost("/Sales/Quote/GetRVTypes", (QuoteContext context) =>
            List(data.RvTypes.Select(t => new RVCombinedClassificationApiResponse { Classification = t })));
        app.MapGet("/Sales/Quote/GetVehicleYears", () =>
            List(data.Vehicles.SelectMany(v => Enumerable.Range(v.FromYear, v.ToYear - v.FromYear + 1)).Distinct().OrderByDescending(y => y)));
        app.MapGet("/Sales/Quote/GetVehicleCategory", (string product = null, string rvType = null) =>
            List(data.Vehicles.Where(v => string.IsNullOrEmpty(product) || Same(v.Type, product)).Select(v => data.VehicleCategories[v.Category]).Distinct()));
        app.MapPost("/Sales/Quote/GetVehicleMakes", (QuoteRequest<GetVehicleDataRequest> request) => List(Vehicles(data, request.Data)
            .Select(v => new MakeDisplayData { Make = v.Make, Description = v.MakeName, VehicleType = v.Type }).DistinctBy(m => (m.Make, m.VehicleType))));
        app.MapPost("/Sales/Quote/GetVehicleModels", (QuoteRequest<GetVehicleDataRequest> request) =>
            List(Vehicles(data, request.Data).Where(v => Same(v.Make, request.Data.Make)).Select(v => Pair(v.Model, v.Model))));
        app.MapPost("/Sales/Quote/GetVehicleBodyStyles", (QuoteRequest<GetVehicleDataRequest> request) =>
            List(Vehicles(data, request.Data).Where(v => Same(v.Make, request.Data.Make) && Same(v.Model, request.Data.Model)).SelectMany(v => v.Styles).Select(s => Pair(s, s))));
        app.MapPost("/Sales/Quote/GetRVVehicleSlides", (QuoteRequest<GetVehicleDataRequest> request) =>
            List(Vehicles(data, request.Data).Where(v => Same(v.Make, request.Data.Make) && Same(v.Model, request.Data.Model)).SelectMany(v => v.Slides)));
        app.MapPost("/Sales/Quote/GetNadaData", (QuoteRequest<GetVehicleDataRequest> request) => Nada(store, request.Data));
        app.MapPost("/Sales/Quote/ValidateAddress", (QuoteContext context) => data.Zip(context.ZipCode) is { } zip
            ? Value(Tuple.Create(true, new StandardAddress { Zip = zip.ZipCode, City = zip.City, County = zip.County, Country = "US" }))
            : Value(Tuple.Create(false, (StandardAddress)null)));

        app.MapGet("/Validation/IsZipCodeValid", (string zipCode) => ZipCode(data, zipCode));
        app.MapGet("/Validation/IsDriverLicenseValid", ([FromBody] DriverLicenseRequest request) => data.State(request.LicenseState) is not { } state
            ? Fail<DriverLicenseValidationResponse>($"No licence rules for the state {request.LicenseState}.")
            : LicenceMatches(state, request.LicenseNumber) ? Ok(new DriverLicenseValidationResponse { HasValidDriverLicense = true })
            : Ok(new DriverLicenseValidationResponse { Messages = new() { LicenceMessage(state) } }));

        app.MapGet("/AgentProfile/GetCompanyName", (int firmID) => data.Firms.FirstOrDefault(f => f.FirmId == firmID) is { } firm
            ? Ok(new GetCompanyInfoResponse { FirmName = firm.FirmName, FirmNameShort = firm.FirmNameShort, NaicNumber = firm.NaicNumber })
            : Fail<GetCompanyInfoResponse>("Firm not found."));
        app.MapGet("/AgentProfile/LookUpVirtualAgentBasicInformation", (int agentId) => data.Agents.FirstOrDefault(a => a.AgentId == agentId) is { } agent
            ? Ok(new AgentProfileResponse
            {
                AgentName = agent.AgentName, AgentGroup = agent.AgentGroup, IsEligible = agent.IsEligible, Email = agent.Email, PhoneNumber = agent.PhoneNumber,
                PlanCode = agent.PlanCode, MediaCode = agent.MediaCode, Url = agent.Url, LogoName = agent.Widget?.LogoName, Logo = agent.Widget?.Logo,
                Height = agent.Widget?.Height.ToString(), Width = agent.Widget?.Width.ToString()
            })
            : Fail<AgentProfileResponse>(AgentNotFound));
        app.MapPost("/AgentProfile/SaveAgentWidgetInfo", (SaveAgentWidgetInfoRequest request) => SaveWidget(data, request));
        app.MapGet("/AgentProfile/GetAgentAllProdContracts", (int agentId) => data.Agents.FirstOrDefault(a => a.AgentId == agentId) is { } agent
            ? Results.Json(data.Contracts.Where(c => c.FirmID == agent.FirmId).ToList(), Json)
            : Results.NotFound(AgentNotFound));
    }

    private const string UnknownState = "No lookups for that state.";
    private const string AgentNotFound = "Agent not found.";

    private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    private static KeyValuePair<string, string> Pair(string key, string value) => new(key, value);

    private static ValueResponse<T> Value<T>(T value) => new() { Successful = true, Value = value };

    private static ListResponse<T> List<T>(IEnumerable<T> items) => new() { Successful = true, Items = items.ToList() };

    private static IResult NewtonsoftJson(object value) => Results.Text(JsonConvert.SerializeObject(value), "application/json");

    /// <summary>The state of a quote context: its own, else its quote's, else its ZIP code's.</summary>
    public static string StateOf(Store store, QuoteContext context) =>
        context?.State ?? QuoteRoutes.Find(store, context)?.Context.State ?? store.Lookups.Zip(context?.ZipCode)?.State;

    /// <summary>The state's discounts, in the order of lookups.json.</summary>
    public static IEnumerable<DiscountData> Discounts(LookupData data, StateData state) => data.Discounts.Where(d => state.Discounts.Contains(d.DiscountID));

    /// <summary>A licence number is valid when it matches its state's pattern.</summary>
    public static bool LicenceMatches(StateData state, string number) => number is not null && Regex.IsMatch(number.Trim().ToUpperInvariant(), state.LicensePattern);

    public static string LicenceMessage(StateData state) => $"The licence number does not match the {state.Name} format.";

    /// <summary>
    /// A ZIP code has five digits (else the call fails) and is valid when lookups.json holds it.
    /// </summary>
    private static ZipCodeResponse ZipCode(LookupData data, string zipCode)
    {
        if (zipCode is null || !Regex.IsMatch(zipCode.Trim(), @"^\d{5}$"))
            return new ZipCodeResponse { ZipCode = zipCode, Success = false, ErrorMessage = "A ZIP code has five digits." };
        var zip = data.Zip(zipCode);
        return new ZipCodeResponse
        {
            ZipCode = zipCode.Trim(), Success = true, IsValidZip = zip is not null,
            ErrorMessage = zip is null ? $"The ZIP code {zipCode.Trim()} is not in our service area." : null,
            CityStateInfo = zip is null ? Array.Empty<CityStateInfo>()
                : new[] { new CityStateInfo { City = zip.City, State = zip.State, County = zip.County, Deliverable = true, Preferred = true } }
        };
    }

    /// <summary>The options of a field, led by the header the header mode asks for.</summary>
    private static ListResponse<KeyValuePair<string, string>> Options(LookupData data, string fieldName, HeaderMode headerMode)
    {
        var options = fieldName == "State" ? data.States.ToDictionary(s => s.Code, s => s.Name) : data.Options.GetValueOrDefault(fieldName ?? "");
        if (options is null)
            return ListResponse<KeyValuePair<string, string>>.AsFailure($"No options for the field {fieldName}.");
        var header = headerMode switch
        {
            HeaderMode.IncludeNoCoverage => "No Coverage", HeaderMode.IncludeSelect => "Select", HeaderMode.IncludeSelectAnItem => "Select an item",
            HeaderMode.IncludeNone => "None", HeaderMode.IncludeEmptyString => "", _ => null
        };
        return List((header is null ? Enumerable.Empty<KeyValuePair<string, string>>() : new[] { Pair("", header) }).Concat(options));
    }

    private static ValueResponse<string> Phone(LookupData data, string department, string theme) =>
        data.PhoneNumbers.FirstOrDefault(p => Same(p.Department, department) && (string.IsNullOrEmpty(theme) || Same(p.Theme, theme))) is { } phone
            ? Value(phone.Number)
            : ValueResponse<string>.AsFailure($"No {department} phone number for the theme {theme}.");

    /// <summary>The vehicles of the year asked for (and of its types and category, when given).</summary>
    private static IEnumerable<VehicleData> Vehicles(LookupData data, GetVehicleDataRequest request) => data.Vehicles.Where(v =>
        request.Year >= v.FromYear && request.Year <= v.ToYear && (request.Types is not { Count: > 0 } || request.Types.Any(t => Same(t, v.Type)))
        && (string.IsNullOrEmpty(request.Category) || Same(request.Category, v.Category)));

    /// <summary>The vehicle's value: its value new in lookups.json, less 10 % for each model year of age; low 85 %, high 115 %.</summary>
    private static ValueResponse<NadaData> Nada(Store store, GetVehicleDataRequest request)
    {
        var vehicle = store.Lookups.Vehicle(request.Year, request.Make, request.Model);
        if (vehicle is null)
            return ValueResponse<NadaData>.AsFailure("No value for that vehicle.");
        var value = vehicle.Value * Math.Pow(0.9, Math.Max(0, store.Clock().Year - request.Year));
        return Value(new NadaData
        {
            ModelYear = request.Year, Company = vehicle.MakeName, Model = vehicle.Model, Style = request.Style, Type = vehicle.Category, VehicleType = vehicle.Type, IsLoaded = true,
            AverageValue = $"{value:0}", LowValue = $"{value * 0.85:0}", HighValue = $"{value * 1.15:0}"
        });
    }

    private static SavedAgentWidgetInfoResponse SaveWidget(LookupData data, SaveAgentWidgetInfoRequest request)
    {
        var agent = data.Agents.FirstOrDefault(a => a.AgentId == request.AgentId);
        if (agent is null)
            return Fail<SavedAgentWidgetInfoResponse>(AgentNotFound);
        if (request.Height <= 0 || request.Width <= 0)
            return Fail<SavedAgentWidgetInfoResponse>("A widget needs a height and a width.");
        agent.Widget = request;
        return Ok(new SavedAgentWidgetInfoResponse());
    }

    /// <summary>
    /// The common lookups of a policy: each option asked for in the flags gets its items; makes, models
    /// and styles are filtered by the vehicle parameter, the VIN lookup decodes the VIN parameter.
    /// </summary>
    private static object CommonOptions(Store store, CommonLookupInfoRequest request)
    {
        if (store.Policy(request?.PolicyNumber) is null)
            return new { Successful = false, Messages = new List<string> { PolicyRoutes.PolicyNotFound } };
        var data = store.Lookups;
        var vehicle = request.Parameters.OfType<VehicleLookupParameter>().FirstOrDefault()?.Value;
        var vehicles = vehicle is null ? new List<VehicleData>() : data.Vehicles.Where(v => (Same(v.Type, vehicle.Item1) || Same(v.Category, vehicle.Item1))
            && vehicle.Item2 >= v.FromYear && vehicle.Item2 <= v.ToYear && (string.IsNullOrEmpty(vehicle.Item3) || Same(v.Make, vehicle.Item3))
            && (string.IsNullOrEmpty(vehicle.Item4) || Same(v.Model, vehicle.Item4))).ToList();
        var info = new LookupInfo();
        foreach (var option in Enum.GetValues<CommonLookupOption>().Where(o => request.OptionFlag.HasFlag(o)))
            info.Add(option, option switch
            {
                _ when OptionNames.TryGetValue(option, out var name) => data.Options[name].Select(o => Item(o.Key, o.Value)),
                CommonLookupOption.State => data.States.Select(s => Item(s.Code, s.Name)),
                CommonLookupOption.LienHolderType => data.AdditionalInterestTypes.Select(o => Item(o.Key, o.Value)),
                CommonLookupOption.VehicleCategory => data.VehicleCategories.Select(o => Item(o.Value.ToString(), o.Key)),
                CommonLookupOption.PrimaryUsage => data.PrimaryUses.SelectMany(c => c.Value.Select(o => Item(o.Key, o.Value, c.Key))),
                CommonLookupOption.VehicleMake => vehicles.DistinctBy(v => v.Make).Select(v => Item(v.Make, v.MakeName, v.Type)),
                CommonLookupOption.VehicleModel => vehicles.Select(v => Item(v.Model, v.Model, v.Make)),
                CommonLookupOption.VehicleStyle => vehicles.SelectMany(v => v.Styles.Select(s => Item(s, s, v.Model))),
                CommonLookupOption.VinAuto => Vin(data, request.Parameters.OfType<VinLookupParameter>().FirstOrDefault()?.Value?.ToString()),
                CommonLookupOption.AvailableCoverages => data.Coverages.Select(c => Item(c.Code, c.Name, c.IsLiability ? "Liability" : "Vehicle", c.Limits.Keys)),
                _ => Enumerable.Empty<LookupItemInfo>()
            });
        return new { Successful = true, Messages = new List<string>(), CommonLookupInfo = info };
    }

    /// <summary>The vehicle of a VIN (its year from the tenth character): one item with its year, make, model and styles.</summary>
    private static IEnumerable<LookupItemInfo> Vin(LookupData data, string vin)
    {
        var vehicle = data.VinVehicle(vin, out var year);
        return vehicle is null ? Enumerable.Empty<LookupItemInfo>()
            : new[] { Item(vin, $"{year} {vehicle.MakeName} {vehicle.Model}", vehicle.Type, new[] { $"{year}", vehicle.Make, vehicle.Model }.Concat(vehicle.Styles)) };
    }

    private static LookupItemInfo Item(string key, string displayName, string category = null, IEnumerable<string> items = null)
    {
        var item = new LookupItemInfo { Key = key, DisplayName = displayName, Category = category };
        foreach (var child in items ?? Enumerable.Empty<string>())
            item.Items.Add(new LookupItemInfo { Key = child, DisplayName = child });
        return item;
    }

    /// <summary>CommonLookupInfo keeps its table protected: filled here, written by Json.NET.</summary>
    private sealed class LookupInfo : CommonLookupInfo
    {
        public void Add(CommonLookupOption option, IEnumerable<LookupItemInfo> items) => Data[option] = items.ToList();
    }
}

/// <summary>lookups.json: the reference data of the quote, lookup and chat routes.</summary>
public class LookupData
{
    public List<StateData> States { get; set; } = new();
    public List<ZipCodeData> ZipCodes { get; set; } = new();
    public Dictionary<string, int> VehicleCategories { get; set; } = new();
    public List<VehicleData> Vehicles { get; set; } = new();
    public List<string> RvTypes { get; set; } = new();
    public Dictionary<string, Dictionary<string, string>> Options { get; set; } = new();
    public Dictionary<string, Dictionary<string, string>> PrimaryUses { get; set; } = new();
    public Dictionary<string, string> AnnualUsages { get; set; } = new();
    public Dictionary<string, string> AdditionalInterestTypes { get; set; } = new();
    public Dictionary<string, string> PriorLimits { get; set; } = new();
    public List<LienholderData> Lienholders { get; set; } = new();
    public List<DiscountData> Discounts { get; set; } = new();
    public List<ThemeData> Themes { get; set; } = new();
    public List<PhoneData> PhoneNumbers { get; set; } = new();
    public List<QuestionData> UnderwritingQuestions { get; set; } = new();
    public List<CoverageData> Coverages { get; set; } = new();
    public List<FeatureData> EnhancedFeatures { get; set; } = new();
    public string ChatTimeZone { get; set; }
    public List<ServiceHours> ChatHours { get; set; } = new();
    public Dictionary<string, string> Sites { get; set; } = new();
    public List<FirmData> Firms { get; set; } = new();
    public List<AgentData> Agents { get; set; } = new();
    public List<GetAgentContractsResponse> Contracts { get; set; } = new();

    public static LookupData Load(string path) => System.Text.Json.JsonSerializer.Deserialize<LookupData>(File.ReadAllText(path), BackEndServer.Json);

    public StateData State(string code) => States.FirstOrDefault(s => string.Equals(s.Code, code?.Trim(), StringComparison.OrdinalIgnoreCase));

    public ZipCodeData Zip(string zipCode) => ZipCodes.FirstOrDefault(z => z.ZipCode == zipCode?.Trim());

    public VehicleData Vehicle(int year, string make, string model) => Vehicles.FirstOrDefault(v => year >= v.FromYear && year <= v.ToYear
        && (string.Equals(v.Make, make, StringComparison.OrdinalIgnoreCase) || string.Equals(v.MakeName, make, StringComparison.OrdinalIgnoreCase))
        && string.Equals(v.Model, model, StringComparison.OrdinalIgnoreCase));

    /// <summary>The model year of the VIN's tenth character: 2010 = A ... 2026 = T, without I, O, Q, U and Z.</summary>
    public static int? VinYear(string vin) => vin?.Length == 17 && "ABCDEFGHJKLMNPRST".IndexOf(char.ToUpperInvariant(vin[9])) is var i and >= 0 ? 2010 + i : null;

    /// <summary>The vehicle of a well-formed VIN: its first eight characters and its model year; null when none.</summary>
    public VehicleData VinVehicle(string vin, out int year)
    {
        // The year comes only from VinYear, which knows the letter codes for 2010 to 2026. Under
        // the VIN standard, the tenth character's code repeats every 30 years, and the digits 1 to
        // 9 also stand for model years. Here any of those other codes gives a year of 0, so no
        // vehicle matches.
        year = VinYear(vin) ?? 0;
        var y = year;
        // The pattern keeps the VIN standard's length of 17 and its ban on I, O and Q. It does not
        // test the check digit that North American VINs carry in the ninth place, so a VIN with a
        // wrong check digit still finds its vehicle.
        return vin is not null && Regex.IsMatch(vin.ToUpperInvariant(), "^[A-HJ-NPR-Z0-9]{17}$")
            ? Vehicles.FirstOrDefault(v => vin.ToUpperInvariant().StartsWith(v.VinPrefix) && y >= v.FromYear && y <= v.ToYear) : null;
    }

    public CoverageData Coverage(string code) => Coverages.FirstOrDefault(c => string.Equals(c.Code, code, StringComparison.OrdinalIgnoreCase));
}

public class StateData
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string LicensePattern { get; set; }
    public List<string> Counties { get; set; } = new();
    public string DefaultPriorLimit { get; set; }
    public List<string> Discounts { get; set; } = new();
    public string ConsumerReportMessage { get; set; }
    public Dictionary<string, List<string>> ProhibitedRisks { get; set; } = new();
}

public class ZipCodeData
{
    public string ZipCode { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string County { get; set; }
}

public class VehicleData
{
    public string Make { get; set; }
    public string MakeName { get; set; }
    public string Model { get; set; }
    /// <summary>Auto or RV.</summary>
    public string Type { get; set; }
    public string Category { get; set; }
    public int FromYear { get; set; }
    public int ToYear { get; set; }
    public List<string> Styles { get; set; } = new();
    public List<int> Slides { get; set; } = new();
    /// <summary>The value new, in dollars.</summary>
    public int Value { get; set; }
    public string VinPrefix { get; set; }
}

public class LienholderData
{
    public string Name { get; set; }
    public string AddressLine1 { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string ZipCode { get; set; }
}

public class DiscountData : QuoteAvailableDiscount
{
    /// <summary>Percent off the term premium when the discount applies (QuoteRoutes' rate rule).</summary>
    public decimal Percent { get; set; }
}

public class ThemeData : GetThemeApiResponse
{
    public string Name { get; set; }
}

public class PhoneData
{
    public string Department { get; set; }
    public string Theme { get; set; }
    public string Number { get; set; }
}

public class QuestionData
{
    public string Page { get; set; }
    public string QuestionName { get; set; }
    public string QuestionText { get; set; }
    public string QuestionType { get; set; }
    public string ReferenceType { get; set; }
    public string DefaultAnswer { get; set; }
}

public class CoverageData
{
    public string Code { get; set; }
    public string Name { get; set; }
    public bool IsLiability { get; set; }
    public string DefaultLimit { get; set; }
    /// <summary>The coverage whose limit bounds this one's (QuoteRoutes' coverage rule).</summary>
    public string DependsOn { get; set; }
    /// <summary>Each limit with its term premium (6 months, per vehicle), lowest coverage first.</summary>
    public Dictionary<string, int> Limits { get; set; } = new();
}

public class FeatureData
{
    public string Id { get; set; }
    /// <summary>Features or Products.</summary>
    public string Group { get; set; }
    public string Description { get; set; }
    /// <summary>Term premium (6 months).</summary>
    public int Premium { get; set; }
}

public class FirmData
{
    public int FirmId { get; set; }
    public string FirmName { get; set; }
    public string FirmNameShort { get; set; }
    public int NaicNumber { get; set; }
}

public class AgentData
{
    public int AgentId { get; set; }
    public int FirmId { get; set; }
    public string AgentName { get; set; }
    public int AgentGroup { get; set; }
    public bool IsEligible { get; set; }
    public string Email { get; set; }
    public string PhoneNumber { get; set; }
    public string PlanCode { get; set; }
    public string MediaCode { get; set; }
    public string Url { get; set; }
    /// <summary>The agent's quote widget, as last saved.</summary>
    [System.Text.Json.Serialization.JsonIgnore] public SaveAgentWidgetInfoRequest Widget { get; set; }
}
