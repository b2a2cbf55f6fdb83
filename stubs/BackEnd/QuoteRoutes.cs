// Back-end stand-in for the app's REST API: the quote routes the shared client's IQuoteService (and
// ILookupService's quote lookups) call. The insurer's quoting and rating system is not rebuilt: a quote
// is a record in the store, started by its first primary-driver save (a context with ZIP code, plan,
// media and brand codes and quote type; quote numbers from 2300001) and grown by each save call; the
// rate, the rules and bind follow the simple rules stated on Rate, BusinessRules, ApplicationRules and
// Bind below, over the quote and lookups.json. Bind makes the quote a policy of the store (policy
// numbers 4100023001 ... 4100023009, ids 23001 ...).
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Esignature;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Nada;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.Models;
using SyleVel.Standard.Models.Api.ModelDefaults;
using SyleVel.Standard.Models.Container.Underwriting;
using SyleVel.Standard.Models.Enums;
using ValidationResult = System.ComponentModel.DataAnnotations.ValidationResult;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class QuoteRoutes
{
    public const string QuoteNotFound = "Quote not found.";
    private const int FirstQuoteNumber = 2300001;
    private const string Rejected = "Rejected";
    private const decimal InstallmentFee = 5m;

    public static void Map(WebApplication app, Store store)
    {
        var data = store.Lookups;
        app.MapPost("/Sales/Quote/SavePrimaryDriver", (QuoteRequest<QuoteDriver> request) => SavePrimaryDriver(store, request));
        app.MapPost("/Sales/Quote/SaveDriver", (QuoteRequest<QuoteDriver> request) => OnQuoteResponse(store, request.Context, q => SaveDriver(store, q, request.Data)));
        app.MapPost("/Sales/Quote/DeleteDriver", (QuoteRequest<QuoteDriver> request, int driverId) => OnQuoteResponse(store, request.Context, q => DeleteDriver(q, driverId)));
        app.MapPost("/Sales/Quote/SaveVehicle", (QuoteRequest<QuoteVehicle> request) => OnQuoteResponse(store, request.Context, q => SaveVehicle(store, q, request.Data)));
        app.MapPost("/Sales/Quote/DeleteVehicle", (QuoteRequest<QuoteVehicle> request, int vehicleId) => OnQuoteResponse(store, request.Context, q => DeleteVehicle(q, vehicleId)));
        app.MapPost("/Sales/Quote/ValidateVehicle", (QuoteRequest<QuoteVehicle> request) => OnQuoteResponse(store, request.Context, q => Answer(q, VehicleRefer(store, request.Data))));
        app.MapPost("/Sales/Quote/GetLoadQuoteData", (QuoteRequest<GetQuoteDataRequest> request) => OnQuoteResponse(store, Numbered(request), q => Answer(q, LoadData(store, q))));
        app.MapPost("/Sales/Quote/QuoteHasRatingDateAdjustment", (QuoteRequest<GetQuoteDataRequest> request) =>
            OnQuote(store, Numbered(request), q => Value(q.Context.EffectiveDate.Date < store.Clock().Date)));
        app.MapPost("/Sales/Quote/GetQuoteData", (QuoteRequest<string[]> request) => OnQuote(store, request.Context, q => Value(QuoteData(q, request.Data))));
        app.MapPost("/Sales/Quote/SaveQuoteMarketingInfoData", (QuoteRequest<List<QuoteMarketingDataPoints>> request) => OnQuote(store, request.Context, q =>
        {
            foreach (var point in request.Data ?? new())
                q.Marketing[point.Name] = point.Value;
            return Value(true);
        }));
        app.MapPost("/Sales/Quote/SaveSnapshot", (QuoteRequest<UISnapshotData> request) => Find(store, request.Context) is { } quote
            ? Results.Json(Added(quote.Snapshots, request.Data)) : Results.NotFound(QuoteNotFound));
        app.MapPost("/Sales/Quote/SaveQuoteAdditionalInfo", (QuoteRequest<SaveQuoteAdditionalInfoRequest> request) =>
            OnQuote(store, request.Context, q => Value(SaveAdditionalInfo(store, q, request.Data))));
        app.MapPost("/Sales/Quote/IsFraudCheck", (QuoteRequest<FraudCheckDataRequest> request) => OnQuote(store, request.Context, q => Value(q.FraudCheck = FraudCheck(request.Data))));
        app.MapPost("/Sales/Quote/SaveAdditionalInterest", (QuoteRequest<LienholderInfoDataRequest> request) =>
            OnQuote(store, request.Context, q => SaveAdditionalInterests(store, q, request.Data?.AdditionalInterests)));
        app.MapPost("/Sales/Quote/RemoveAdditionalInterest", (QuoteRequest<LienholderInfoDataRequest> request) =>
            OnQuote(store, request.Context, q => RemoveAdditionalInterests(q, request.Data?.AdditionalInterests)));
        app.MapPost("/Sales/QuoteLookup/ValidateAndGetVinData", (QuoteRequest<VehicleVinDataRequest> request) => OnQuote(store, request.Context, q => VinData(store, q, request.Data)));
        app.MapGet("/Sales/Quote/ValidateLicense", (string licenseState, string licenseNumber) => Value(data.State(licenseState) is { } state && LookupRoutes.LicenceMatches(state, licenseNumber)
            ? new[] { state.Code, licenseNumber.Trim().ToUpperInvariant() } : Array.Empty<string>()));
        app.MapPost("/Sales/Quote/ReleaseScheduledJobs", (QuoteContext context) => Find(store, context) is { } quote
            ? Results.Ok(quote.JobsReleased = true) : Results.NotFound(QuoteNotFound));

        app.MapPost("/Sales/QuoteRate/SetPriorPolicyInfo", (QuoteRequest<QuoteAdditionalData> request) => OnQuote(store, request.Context, q =>
        {
            if (request.Data?.PriorLiabilityLimits is not { } limits || !data.PriorLimits.ContainsKey(limits))
                return ValueResponse<bool>.AsFailure($"Unknown prior liability limits {request.Data?.PriorLiabilityLimits}.");
            q.PriorPolicy = request.Data;
            return Value(true);
        }));
        app.MapPost("/Sales/QuoteRate/CreateUWDisplayAndApplyConairOverrides", (QuoteContext context, string pageName) =>
            OnQuote(store, context, q => Value<IList<UWQuestionDisplay>>(Questions(data, pageName).Select((question, i) => Display(q, question, i)).ToList())));
        app.MapPost("/Sales/QuoteRate/SaveUWQuestions", (QuoteRequest<List<UWQuestionDisplay>> request, string pageName) =>
            OnQuote(store, request.Context, q => SaveAnswers(data, q, request.Data, pageName)));
        app.MapPost("/Sales/QuoteRate/PopulateAndSetDefaultsUWQuestions", (QuoteRequest<Tuple<IList<DefaultedProperty>, IList<string>>> request) =>
            OnQuote(store, request.Context, q => Value(DefaultAnswers(data, q, request.Data))));
        app.MapGet("/Sales/QuoteRate/IsInstallmentAvailable", (int quoteNumber) =>
            OnQuote(store, new QuoteContext { QuoteNumber = quoteNumber }, q => Value((q.Rating ?? Rate(store, q, 6, false)).HasInstallments)));
        app.MapPost("/Sales/QuoteRate/SetPaymentMethodDefault", (QuoteContext context) => OnQuote(store, context, q =>
        {
            q.Context.PaymentMethod = string.IsNullOrEmpty(context.PaymentMethod) ? "CreditCard" : context.PaymentMethod;
            return Value(true);
        }));
        app.MapPost("/Sales/QuoteRate/EvaluateBusinessRules", (QuoteContext context, PageName pageName) => OnQuote(store, context, q => Value(BusinessRules(store, q, pageName))));
        app.MapPost("/Sales/QuoteRate/ExecuteApplicationRules", (QuoteContext context, PageName pageName) => OnQuote(store, context, q => Value(ApplicationRules(q))));
        app.MapPost("/Sales/QuoteRate/RemoveRulesBeforeBind", (QuoteContext context) => OnQuote(store, context, q =>
        {
            q.Rules = null;
            return Value(true);
        }));
        app.MapPost("/Sales/QuoteRate/EvaluateCoverageRules", (QuoteContext context) => OnQuote(store, context, q =>
        {
            var violations = CoverageViolations(data, q).ToList();
            return new ValueResponse<bool> { Successful = true, Value = violations.Count == 0, Messages = violations };
        }));
        app.MapPost("/Sales/QuoteRate/GetAppliedDiscounts", (QuoteContext context) =>
            OnQuote(store, context, q => Value<IList<string>>(Discounts(store, q, context.IsPaidInFull || q.Rating?.IsPif == true).Select(d => d.DiscountID).ToList())));
        app.MapGet("/Sales/QuoteRate/GetRequiredSignors", (int quoteNumber) => Find(store, new QuoteContext { QuoteNumber = quoteNumber }) is { } quote
            ? new ListResponse<int> { Successful = true, Items = quote.Drivers.Where(d => Rated(d) && (d.Id == 1 || d.RelationshipToInsured is "S" or "Spouse")).Select(d => d.Id).ToList() }
            : ListResponse<int>.AsFailure(QuoteNotFound));
        app.MapPost("/Sales/QuoteReports/OrderCredit", (QuoteContext context) => OnQuote(store, context, q => q.Primary?.DateOfBirth is null
            ? ValueResponse<bool>.AsFailure("The named insured's name and birth date are needed to order credit.")
            : Value(q.CreditOrdered = true)));
        app.MapPost("/Sales/QuoteReports/OrderCurrentCarrier", (QuoteContext context) => OnQuote(store, context, q => q.PriorPolicy is null
            ? ValueResponse<bool>.AsFailure("Save the prior policy before ordering the current carrier.")
            : Value(q.CurrentCarrierFound = q.PriorPolicy.IsCurrentlyInsured)));

        app.MapPost("/Sales/Quote/GetRate", (QuoteRequest<QuoteBillingDataRequest> request) => OnQuoteResponse(store, request.Context, q => GetRate(store, q, request.Data)));
        app.MapPost("/Sales/Quote/GetDraftDates", (QuoteContext context, int draftDay) => OnQuoteResponse(store, context, q => DraftDates(q, draftDay)));
        app.MapPost("/Sales/Quote/GetPaymentGatewayURL", (GetPaymentGatewayURLRequest request) =>
            OnQuote(store, new QuoteContext { QuoteNumber = request.QuoteNumber }, q => PaymentGateway(data, q, request)));
        app.MapPost("/Sales/Quote/ProcessBind", (QuoteRequest<ProcessBindRequest> request) => OnQuoteResponse(store, request.Context, q => Bind(store, q, request.Data)));
        app.MapPost("/Esignature/GetEsigStatusNotificationWithUrl", (ProduceEsignatureUrlRequest request) => store.Policy(request.PolicyId) is { } policy
            ? Ok(new GetEsignatureURLWithStatusResponse
            {
                EsigNotification = policy.ESignature,
                EsignatureInfo = policy.ESignature == EsigNotification.Outstanding
                    ? new EsignatureUrlInfo { PolicyId = policy.PolicyId, Url = $"{data.Sites["ESignature"]}?policyId={policy.PolicyId}&source={request.Source}" } : null
            })
            : Fail<GetEsignatureURLWithStatusResponse>(PolicyRoutes.PolicyNotFound));
        app.MapGet("/Sales/Quote/GetProofCodes", (int policyID) => store.Policy(policyID) is null
            ? ListResponse<ProofCodeToDo>.AsFailure(PolicyRoutes.PolicyNotFound)
            : new ListResponse<ProofCodeToDo> { Successful = true, Items = ProofCodes(store.Quotes.Values.FirstOrDefault(q => q.PolicyId == policyID)).ToList() });

        app.MapPost("/Sales/QuoteCoverages/GetQuoteCoverages", (QuoteRequest<IDictionary<string, CoverageDisplayCompositionData>> request) =>
            OnQuote(store, request.Context, q => Value(Coverages(data, q, request.Data ?? new Dictionary<string, CoverageDisplayCompositionData>()))));
        app.MapPost("/Sales/QuoteCoverages/SaveLiabilityCoverages", (QuoteRequest<SaveCoveragesRequest> request) =>
            OnQuote(store, request.Context, q => SaveCoverages(data, q, (request.Data?.CoverageList ?? new()).SelectMany(v => v.Coverages.Select(c => (0, c.CoreCoverageData))), true)));
        app.MapPost("/Sales/QuoteCoverages/SaveVehicleCoverages", (QuoteRequest<List<SaveVehicleCoverageData>> request) =>
            OnQuote(store, request.Context, q =>
                SaveCoverages(data, q, (request.Data ?? new()).SelectMany(v => v.Coverages.Select(c => (v.VehicleDescriptionData.Id, c.CoreCoverageData))), false)));
        app.MapPost("/Sales/QuoteCoverages/GetValidCoverageLimits", (QuoteRequest<GetValidCoverageLimitsRequest> request) =>
            OnQuote(store, request.Context, q => ValidLimits(data, request.Data)));
        app.MapPost("/Sales/QuoteCoverages/GetEnhancedFeaturesAndProducts", (QuoteContext context) => OnQuote(store, context, q =>
            Value(data.EnhancedFeatures.GroupBy(f => f.Group).ToDictionary(g => g.Key, g => g.Select(f => new AdditionalCoverage
            {
                ID = f.Id, Description = f.Description, title = g.Key, IsChecked = q.Features.Contains(f.Id), SelectedOption = $"{f.Premium}"
            }).ToList()))));
        app.MapPost("/Sales/QuoteCoverages/SaveEnhancedFeaturesAndProducts", (QuoteRequest<List<AdditionalCoverage>> request) => OnQuote(store, request.Context, q =>
        {
            if ((request.Data ?? new()).FirstOrDefault(f => data.EnhancedFeatures.All(e => e.Id != f.ID)) is { } unknown)
                return ValueResponse<bool>.AsFailure($"Unknown feature or product {unknown.ID}.");
            foreach (var feature in request.Data ?? new())
                if (feature.IsChecked) q.Features.Add(feature.ID); else q.Features.Remove(feature.ID);
            return Value(true);
        }));
    }

    /// <summary>The quote of a context's quote number; null when none.</summary>
    public static QuoteRecord Find(Store store, QuoteContext context) => context is null ? null : store.Quotes.GetValueOrDefault(context.QuoteNumber);

    private static ValueResponse<T> Value<T>(T value) => new() { Successful = true, Value = value };

    private static ValueResponse<T> OnQuote<T>(Store store, QuoteContext context, Func<QuoteRecord, ValueResponse<T>> work) =>
        Find(store, context) is { } quote ? work(quote) : ValueResponse<T>.AsFailure(QuoteNotFound);

    private static QuoteResponse<T> OnQuoteResponse<T>(Store store, QuoteContext context, Func<QuoteRecord, QuoteResponse<T>> work) =>
        Find(store, context) is { } quote ? work(quote) : Refuse<T>(QuoteNotFound);

    private static QuoteResponse<T> Answer<T>(QuoteRecord quote, T data) => new() { Successful = true, Context = quote.Context, Data = data };

    private static QuoteResponse<T> Refuse<T>(IEnumerable<string> messages) => new() { Successful = false, Messages = messages.ToList() };

    private static QuoteResponse<T> Refuse<T>(string message) => Refuse<T>(new[] { message });

    private static bool Added<T>(List<T> list, T item)
    {
        list.Add(item);
        return true;
    }

    /// <summary>The quote number of a load request: the data's, else the context's.</summary>
    private static QuoteContext Numbered(QuoteRequest<GetQuoteDataRequest> request) =>
        int.TryParse(request.Data?.QuoteNumber, out var number) ? new QuoteContext { QuoteNumber = number } : request.Context;

    /// <summary>The messages of the model's own validation attributes.</summary>
    private static List<string> Invalid(object model)
    {
        var results = new List<ValidationResult>();
        Validator.TryValidateObject(model, new ValidationContext(model), results, true);
        return results.Select(r => r.ErrorMessage).ToList();
    }

    private static bool Rated(QuoteDriver driver) => driver.DriverStatus is not ("E" or "Excluded");

    private static int Age(QuoteDriver driver, DateTime asOf)
    {
        var born = driver.DateOfBirth ?? asOf;
        return asOf.Year - born.Year - (asOf.DayOfYear < born.DayOfYear ? 1 : 0);
    }

    private static int Accidents(QuoteRecord quote) => quote.Drivers.Where(Rated).Sum(d => d.ManuallyReportedAccidentCount + d.ManuallyReportedTicketCount);

    /// <summary>
    /// The first save of the named insured starts the quote: its context must pass its own validation
    /// (ZIP code, plan, media and brand codes, quote type) and its ZIP code must be one of lookups.json's;
    /// the quote's state is the ZIP code's, its effective date the context's or else tomorrow.
    /// </summary>
    private static QuoteResponse<QuoteDriver> SavePrimaryDriver(Store store, QuoteRequest<QuoteDriver> request)
    {
        var context = request.Context ?? new QuoteContext();
        if (context.QuoteNumber != 0)
            return OnQuoteResponse(store, context, q => SaveDriver(store, q, request.Data, primary: true));
        var errors = Invalid(context);
        var zip = store.Lookups.Zip(context.ZipCode);
        if (errors.Count == 0 && (zip is null || store.Lookups.State(zip.State) is null))
            errors.Add($"We do not quote in the ZIP code {context.ZipCode}.");
        if (request.Data is null || errors.Count > 0)
            return Refuse<QuoteDriver>(errors.DefaultIfEmpty("The named insured is required."));
        context.QuoteNumber = store.Quotes.Count == 0 ? FirstQuoteNumber : store.Quotes.Keys.Max() + 1;
        context.State = zip.State;
        if (context.EffectiveDate == default)
            context.EffectiveDate = store.Clock().Date.AddDays(1);
        var quote = new QuoteRecord { Context = context };
        var response = SaveDriver(store, quote, request.Data, primary: true);
        if (response.Successful)
            store.Quotes[context.QuoteNumber] = quote;
        else
            context.QuoteNumber = 0;
        return response;
    }

    /// <summary>A driver is added (id 0 takes the next id) or replaced by id; the named insured is driver 1.</summary>
    private static QuoteResponse<QuoteDriver> SaveDriver(Store store, QuoteRecord quote, QuoteDriver driver, bool primary = false)
    {
        if (driver is null)
            return Refuse<QuoteDriver>("A driver is required.");
        if (primary)
            driver.Id = 1;
        else if (driver.Id == 0)
            driver.Id = Math.Max(1, quote.Drivers.Select(d => d.Id).DefaultIfEmpty().Max()) + 1;
        else if (driver.Id == 1)
            return Refuse<QuoteDriver>("The named insured is saved as the primary driver.");
        var errors = Invalid(driver);
        if (errors.Count > 0)
            return Refuse<QuoteDriver>(errors);
        driver.Age = Age(driver, quote.Context.EffectiveDate);
        quote.Drivers.RemoveAll(d => d.Id == driver.Id);
        quote.Drivers.Add(driver);
        quote.Rating = null;
        return Answer(quote, driver);
    }

    private static QuoteResponse<QuoteDriver> DeleteDriver(QuoteRecord quote, int driverId)
    {
        var driver = quote.Drivers.FirstOrDefault(d => d.Id == driverId);
        if (driver is null)
            return Refuse<QuoteDriver>($"Driver {driverId} is not on the quote.");
        if (driverId == 1)
            return Refuse<QuoteDriver>("The named insured cannot be removed.");
        if (quote.Vehicles.FirstOrDefault(v => v.PrincipalAssignedDriverId == driverId) is { } vehicle)
            return Refuse<QuoteDriver>($"{driver.FirstName} {driver.LastName} is the assigned driver of the {vehicle.Year} {vehicle.Make} {vehicle.Model}.");
        quote.Drivers.Remove(driver);
        quote.Rating = null;
        return Answer(quote, driver);
    }

    /// <summary>A vehicle is added (id 0 takes the next id) or replaced by id; its assigned driver must be on the quote.</summary>
    private static QuoteResponse<QuoteVehicle> SaveVehicle(Store store, QuoteRecord quote, QuoteVehicle vehicle)
    {
        if (vehicle is null)
            return Refuse<QuoteVehicle>("A vehicle is required.");
        var errors = Invalid(vehicle);
        if (quote.Drivers.All(d => d.Id != vehicle.PrincipalAssignedDriverId))
            errors.Add($"Driver {vehicle.PrincipalAssignedDriverId} is not on the quote.");
        if (errors.Count > 0)
            return Refuse<QuoteVehicle>(errors);
        if (vehicle.Id == 0)
            vehicle.Id = quote.Vehicles.Select(v => v.Id).DefaultIfEmpty().Max() + 1;
        vehicle.ZipCode ??= quote.Context.ZipCode;
        vehicle.IsNotFound = store.Lookups.Vehicle(vehicle.Year, vehicle.Make, vehicle.Model) is null;
        quote.Vehicles.RemoveAll(v => v.Id == vehicle.Id);
        quote.Vehicles.Add(vehicle);
        quote.Rating = null;
        return Answer(quote, vehicle);
    }

    private static QuoteResponse<QuoteVehicle> DeleteVehicle(QuoteRecord quote, int vehicleId)
    {
        var vehicle = quote.Vehicles.FirstOrDefault(v => v.Id == vehicleId);
        if (vehicle is null)
            return Refuse<QuoteVehicle>($"Vehicle {vehicleId} is not on the quote.");
        quote.Vehicles.Remove(vehicle);
        foreach (var key in quote.Coverages.Keys.Where(k => k.Vehicle == vehicleId).ToList())
            quote.Coverages.Remove(key);
        quote.AdditionalInterests.RemoveAll(a => a.VehicleId == vehicleId);
        quote.Rating = null;
        return Answer(quote, vehicle);
    }

    /// <summary>A vehicle is referred when lookups.json does not hold it or it is more than 25 model years old.</summary>
    private static QuoteRefer VehicleRefer(Store store, QuoteVehicle vehicle)
    {
        if (vehicle is null || store.Lookups.Vehicle(vehicle.Year, vehicle.Make, vehicle.Model) is null)
            return new QuoteRefer
            {
                IsEligibleForRefer = true, RuleName = "VehicleNotFound", ReferType = ReferType.Refer, RedirectMessage = "We could not find that vehicle; an agent will finish the quote."
            };
        if (store.Clock().Year - vehicle.Year > 25)
            return new QuoteRefer { IsEligibleForRefer = true, RuleName = "VehicleAge", ReferType = ReferType.Refer, RedirectMessage = $"A {vehicle.Year} vehicle is quoted by an agent." };
        return new QuoteRefer { RuleName = "VehicleEligible" };
    }

    private static GetQuoteDataResponse LoadData(Store store, QuoteRecord quote)
    {
        var insured = quote.Primary;
        var termLength = quote.Rating?.TermLength ?? 6;
        return new GetQuoteDataResponse
        {
            TermPremium = quote.Rating?.Total ?? 0, IsQuoteRated = quote.Rating is not null, IsPIF = quote.Rating?.IsPif ?? false,
            InstallmentAmout = quote.Rating?.HasInstallments ?? false, IsHomeowner = quote.Marketing.GetValueOrDefault("Homeowner") == "Y",
            EffectiveDate = quote.Context.EffectiveDate, ExpirationDate = quote.Context.EffectiveDate.AddMonths(termLength), MaxEffictiveDays = 60,
            NamedInsuredDriver = insured is null ? null : new NamedInsuredDriver
            {
                FirstName = insured.FirstName, LasName = insured.LastName, FullName = $"{insured.FirstName} {insured.LastName}",
                IsMarried = insured.MaritalStatus is "M" or "Married", IsMilitaryEMS = insured.IsMilitaryOrEMS,
                PrimaryVehicleNumber = quote.Vehicles.FirstOrDefault(v => v.PrincipalAssignedDriverId == 1)?.Id ?? 0,
                DriverIncidents = new() { new("Accidents", insured.ManuallyReportedAccidentCount), new("Tickets", insured.ManuallyReportedTicketCount) }
            }
        };
    }

    /// <summary>The quote's values of the names asked for (names it has no value for are left out).</summary>
    private static Dictionary<string, object> QuoteData(QuoteRecord quote, string[] names)
    {
        var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            ["QuoteNumber"] = quote.Context.QuoteNumber, ["State"] = quote.Context.State, ["ZipCode"] = quote.Context.ZipCode,
            ["EffectiveDate"] = quote.Context.EffectiveDate, ["Drivers"] = quote.Drivers.Count, ["Vehicles"] = quote.Vehicles.Count,
            ["TermPremium"] = quote.Rating?.Total, ["PaymentMethod"] = quote.Context.PaymentMethod, ["PolicyNumber"] = quote.PolicyNumber
        };
        return (names ?? Array.Empty<string>()).Where(n => values.GetValueOrDefault(n) is not null).ToDictionary(n => n, n => values[n]);
    }

    /// <summary>The VINs, ownership, licences and contact data of the application; then the rules of all pages.</summary>
    private static QuoteRulesResponse SaveAdditionalInfo(Store store, QuoteRecord quote, SaveQuoteAdditionalInfoRequest info)
    {
        var unknown = new List<QuoteRuleError>();
        foreach (var added in info?.VehiclesAdditionalInfo ?? new())
            if (quote.Vehicles.FirstOrDefault(v => v.Id == added.ID) is { } vehicle)
                (vehicle.VIN, vehicle.OwnershipStatus) = (added.VIN ?? vehicle.VIN, added.OwnershipStatus ?? vehicle.OwnershipStatus);
            else
                unknown.Add(new QuoteRuleError { ErrorCode = "Vehicle", Description = $"Vehicle {added.ID} is not on the quote." });
        foreach (var added in info?.DriversAdditionalInfo ?? new())
            if (quote.Drivers.FirstOrDefault(d => d.Id == added.ID) is { } driver)
                (driver.LicenseState, driver.LicenseNumber) = (added.LicenseState ?? driver.LicenseState, added.LicenseNumber ?? driver.LicenseNumber);
            else
                unknown.Add(new QuoteRuleError { ErrorCode = "Driver", Description = $"Driver {added.ID} is not on the quote." });
        if (info?.NamedInsuredInfo is { } contact && quote.Primary is { } insured)
            (insured.Email, insured.PrimaryPhone, insured.PrimaryPhoneType) =
                (contact.Email ?? insured.Email, contact.PrimaryPhone ?? insured.PrimaryPhone, contact.PrimaryPhoneType ?? insured.PrimaryPhoneType);
        quote.AdditionalInfo = info;
        var rules = BusinessRules(store, quote, PageName.AllPages);
        rules.QuoteRuleErrors.InsertRange(0, unknown);
        return rules;
    }

    /// <summary>Item1: the device data (black box) is missing; Item2: the stated IP address is not a public address.</summary>
    private static Tuple<bool, bool> FraudCheck(FraudCheckDataRequest request)
    {
        var isPublic = IPAddress.TryParse(request?.StatedIp, out var ip) && !IPAddress.IsLoopback(ip)
                       && !(ip.GetAddressBytes() is [10, ..] or [172, >= 16 and <= 31, ..] or [192, 168, ..]);
        return Tuple.Create(string.IsNullOrWhiteSpace(request?.VendorBlackBox), !isPublic);
    }

    /// <summary>Each additional interest needs a vehicle of the quote, a name and a known type; id 0 takes the next id.</summary>
    private static ValueResponse<bool> SaveAdditionalInterests(Store store, QuoteRecord quote, List<AdditionalInterest> interests)
    {
        if (interests is not { Count: > 0 })
            return ValueResponse<bool>.AsFailure("No additional interest given.");
        var errors = interests.SelectMany(a => new[]
        {
            quote.Vehicles.Any(v => v.Id == a.VehicleId) ? null : $"Vehicle {a.VehicleId} is not on the quote.",
            string.IsNullOrWhiteSpace(a.Name) ? "An additional interest needs a name." : null,
            store.Lookups.AdditionalInterestTypes.ContainsKey(a.Type ?? "") ? null : $"Unknown additional interest type {a.Type}."
        }).Where(e => e is not null).ToList();
        if (errors.Count > 0)
            return ValueResponse<bool>.AsFailure(errors);
        foreach (var interest in interests)
        {
            if (interest.Id == 0)
                interest.Id = quote.AdditionalInterests.Select(a => a.Id).DefaultIfEmpty().Max() + 1;
            interest.QuoteNum = quote.Context.QuoteNumber;
            quote.AdditionalInterests.RemoveAll(a => a.Id == interest.Id);
            quote.AdditionalInterests.Add(interest);
        }
        return Value(true);
    }

    private static ValueResponse<bool> RemoveAdditionalInterests(QuoteRecord quote, List<AdditionalInterest> interests)
    {
        if (interests is not { Count: > 0 })
            return ValueResponse<bool>.AsFailure("No additional interest given.");
        if (interests.FirstOrDefault(a => quote.AdditionalInterests.All(kept => kept.Id != a.Id)) is { } unknown)
            return ValueResponse<bool>.AsFailure($"Additional interest {unknown.Id} is not on the quote.");
        quote.AdditionalInterests.RemoveAll(kept => interests.Any(a => a.Id == kept.Id));
        return Value(true);
    }

    /// <summary>
    /// A VIN is 17 characters without I, O and Q; its vehicle is the one of lookups.json whose VIN prefix it
    /// starts with, in the model year of its tenth character. A lienholder may be entered for a financed or
    /// leased vehicle of the quote.
    /// </summary>
    private static ValueResponse<VehicleVinDataResponse> VinData(Store store, QuoteRecord quote, VehicleVinDataRequest request)
    {
        if (request?.VIN is not { Length: 17 } vin || LookupData.VinYear(vin) is null)
            return ValueResponse<VehicleVinDataResponse>.AsFailure($"{request?.VIN} is not a valid VIN.");
        var vehicle = store.Lookups.VinVehicle(vin, out var year);
        var ownership = quote.Vehicles.FirstOrDefault(v => v.Id == request.VehicleID)?.OwnershipStatus;
        var financed = ownership is "F" or "L" or "Financed" or "Leased";
        return Value(new VehicleVinDataResponse
        {
            OrderDate = store.Clock().DateTime, OrderStatus = vehicle is null ? "NotFound" : "Found",
            VehicleData = vehicle is null ? new PolkData { VIN = vin, NotFound = true } : new PolkData
            {
                VIN = vin.ToUpperInvariant(), Year = year, Make = vehicle.Make, MakeName = vehicle.MakeName, Model = vehicle.Model, DisplayModel = vehicle.Model,
                FullModel = $"{vehicle.Model} {vehicle.Styles.FirstOrDefault()}".Trim(), VehicleType = vehicle.Type, VehicleClass = vehicle.Category, IsLoaded = true
            },
            LienholderDisplaySettings = new LienholderDisplaySettings
            {
                ShouldAllowInput = !request.LienholderSettings || financed,
                Message = request.LienholderSettings && !financed ? "A lienholder is kept for a financed or leased vehicle only." : null
            }
        });
    }

    private static IEnumerable<QuestionData> Questions(LookupData data, string pageName) =>
        data.UnderwritingQuestions.Where(q => string.Equals(q.Page, pageName, StringComparison.OrdinalIgnoreCase));

    /// <summary>A question of the page with the quote's answer, else its default.</summary>
    private static UWQuestionDisplay Display(QuoteRecord quote, QuestionData question, int index) => new()
    {
        QuestionName = question.QuestionName, QuestionText = question.QuestionText, QuestionType = question.QuestionType, ReferenceType = question.ReferenceType,
        ReferenceId = quote.Context.QuoteNumber, DisplayOrder = index + 1, GroupText = question.Page,
        AnswerText = quote.Answers.GetValueOrDefault(question.QuestionName) ?? question.DefaultAnswer,
        AnswerValues = new List<UWQuestionValue> { new() { DisplayText = "Yes", DisplayValue = "Y", DisplayOrder = 1 }, new() { DisplayText = "No", DisplayValue = "N", DisplayOrder = 2 } }
    };

    /// <summary>Each answer must be Y or N to a question of that page.</summary>
    private static ValueResponse<bool> SaveAnswers(LookupData data, QuoteRecord quote, List<UWQuestionDisplay> answers, string pageName)
    {
        var questions = Questions(data, pageName).Select(q => q.QuestionName).ToList();
        var errors = (answers ?? new()).Select(a => !questions.Contains(a.QuestionName) ? $"{a.QuestionName} is not a question of the page {pageName}."
            : a.AnswerText is not ("Y" or "N") ? $"{a.QuestionName} is answered Y or N." : null).Where(e => e is not null).ToList();
        if (errors.Count > 0 || answers is not { Count: > 0 })
            return ValueResponse<bool>.AsFailure(errors.DefaultIfEmpty("No answers given.").ToList());
        foreach (var answer in answers)
            quote.Answers[answer.QuestionName] = answer.AnswerText;
        return Value(true);
    }

    /// <summary>The questions named that have no answer take their default; each is added to the defaulted properties.</summary>
    private static IList<DefaultedProperty> DefaultAnswers(LookupData data, QuoteRecord quote, Tuple<IList<DefaultedProperty>, IList<string>> request)
    {
        var defaulted = new List<DefaultedProperty>(request?.Item1 ?? new List<DefaultedProperty>());
        foreach (var question in data.UnderwritingQuestions.Where(q => request?.Item2?.Contains(q.QuestionName) == true && !quote.Answers.ContainsKey(q.QuestionName)))
        {
            quote.Answers[question.QuestionName] = question.DefaultAnswer;
            defaulted.Add(new DefaultedProperty
            {
                ClassName = "UnderwritingAnswer", QuestionName = question.QuestionName, ReferenceId = quote.Context.QuoteNumber,
                Changes = new List<TrackedChange> { new() { PropertyName = "AnswerText", NewValue = question.DefaultAnswer } }
            });
        }
        return defaulted;
    }

    /// <summary>
    /// The business rules, by page (AllPages runs them all): Driver / NamedInsured: a rated driver under 16,
    /// and a licence number that does not match its state's pattern, are errors; Vehicle: a vehicle whose
    /// assigned driver is not on the quote is an error, one that ValidateVehicle refers is referred;
    /// Coverages / Rate: a coverage the coverage rule refuses is an error.
    /// </summary>
    private static QuoteRulesResponse BusinessRules(Store store, QuoteRecord quote, PageName page)
    {
        bool On(params PageName[] pages) => page == PageName.AllPages || pages.Contains(page);
        var rules = new QuoteRulesResponse();
        void Error(string code, string description) => rules.QuoteRuleErrors.Add(new QuoteRuleError { ErrorCode = code, Description = description });
        if (On(PageName.Driver, PageName.NamedInsured))
            foreach (var driver in quote.Drivers.Where(Rated))
            {
                if (Age(driver, quote.Context.EffectiveDate) < 16)
                    Error("DriverAge", $"{driver.FirstName} {driver.LastName} is under 16.");
                if (!string.IsNullOrEmpty(driver.LicenseNumber) && store.Lookups.State(driver.LicenseState) is { } state && !LookupRoutes.LicenceMatches(state, driver.LicenseNumber))
                    Error("LicenceNumber", $"{driver.FirstName} {driver.LastName}: {LookupRoutes.LicenceMessage(state)}");
            }
        if (On(PageName.Vehicle))
            foreach (var vehicle in quote.Vehicles)
            {
                if (quote.Drivers.All(d => d.Id != vehicle.PrincipalAssignedDriverId))
                    Error("AssignedDriver", $"The {vehicle.Year} {vehicle.Make} {vehicle.Model} has no driver of the quote.");
                if (VehicleRefer(store, vehicle) is { IsEligibleForRefer: true } refer)
                    rules.QuoteRefers.Add(refer);
            }
        if (On(PageName.Coverages, PageName.CoveragesRate, PageName.Rate))
            foreach (var violation in CoverageViolations(store.Lookups, quote))
                Error("CoverageLimit", violation);
        return quote.Rules = rules;
    }

    /// <summary>
    /// The application rules: a quote whose drivers report 3 or more accidents and tickets together is
    /// referred for their driving records; one with an underwriting question answered Y is referred.
    /// </summary>
    private static QuoteRefer ApplicationRules(QuoteRecord quote)
    {
        if (Accidents(quote) >= 3)
            return new QuoteRefer
            {
                IsEligibleForRefer = true, RuleName = "Incidents", ReferType = ReferType.MVRRefer,
                RedirectMessage = $"{Accidents(quote)} accidents and tickets: an agent will review the driving records."
            };
        if (quote.Answers.FirstOrDefault(a => a.Value == "Y") is { Key: { } question })
            return new QuoteRefer { IsEligibleForRefer = true, RuleName = question, ReferType = ReferType.Refer, RedirectMessage = $"The answer to {question} needs an agent's review." };
        return new QuoteRefer { RuleName = "None" };
    }

    /// <summary>The chosen limit of a coverage for a vehicle (liability coverages: for the quote); never saved: its default.</summary>
    private static string Limit(QuoteRecord quote, CoverageData coverage, int vehicleId) =>
        quote.Coverages.GetValueOrDefault((coverage.IsLiability ? 0 : vehicleId, coverage.Code)) ?? coverage.DefaultLimit;

    /// <summary>
    /// The coverage rule: a coverage that depends on another (lookups.json's dependsOn) is Rejected while the
    /// other is, and may not be above the other's limit where both offer that limit.
    /// </summary>
    private static IEnumerable<string> Allowed(CoverageData coverage, CoverageData parent, string parentLimit)
    {
        var parentLimits = parent.Limits.Keys.ToList();
        return coverage.Limits.Keys.Where(l => l == Rejected || parentLimit != Rejected
            && (!parentLimits.Contains(l) || parentLimits.IndexOf(l) <= parentLimits.IndexOf(parentLimit)));
    }

    private static IEnumerable<string> CoverageViolations(LookupData data, QuoteRecord quote)
    {
        foreach (var coverage in data.Coverages.Where(c => c.DependsOn is not null))
            foreach (var vehicleId in coverage.IsLiability ? new[] { 0 } : quote.Vehicles.Select(v => v.Id))
            {
                var parent = data.Coverage(coverage.DependsOn);
                var (limit, parentLimit) = (Limit(quote, coverage, vehicleId), Limit(quote, parent, vehicleId));
                if (!Allowed(coverage, parent, parentLimit).Contains(limit))
                    yield return $"{coverage.Name} {limit} is not offered with {parent.Name} {parentLimit}.";
            }
    }

    private static ValueResponse<GetValidCoverageLimitsResponse> ValidLimits(LookupData data, GetValidCoverageLimitsRequest request)
    {
        var coverage = data.Coverage(request?.CoverageCode);
        if (coverage is null || !coverage.Limits.ContainsKey(request.Limit ?? ""))
            return ValueResponse<GetValidCoverageLimitsResponse>.AsFailure($"{request?.CoverageCode} {request?.Limit} is not a coverage limit.");
        var dependents = data.Coverages.Where(c => string.Equals(c.DependsOn, coverage.Code, StringComparison.OrdinalIgnoreCase)).ToList();
        return Value(new GetValidCoverageLimitsResponse
        {
            DependencyIds = dependents.Select(d => d.Code).ToList(), MutuallyExclusiveIds = new List<string>(),
            ErrorFreeCoverageData = dependents.Select(d => new ErrorFreeCoverageData
            {
                FieldName = d.Code, CovCode = d.Code, VehicleNumber = request.VehicleId,
                AvailableLimits = Allowed(d, coverage, request.Limit).Select(l => new KeyValuePair<string, string>(l, l)).ToList()
            }).ToList()
        });
    }

    /// <summary>The coverages asked for and visible: the liability ones of the quote, and the others of each vehicle (RV-only ones on RVs).</summary>
    private static Dictionary<string, List<VehicleCoverageData>> Coverages(LookupData data, QuoteRecord quote, IDictionary<string, CoverageDisplayCompositionData> shown)
    {
        var visible = shown.Where(s => s.Value?.IsVisible == true).Select(s => (Coverage: data.Coverage(s.Key), s.Value.IsRVOnly)).Where(s => s.Coverage is not null).ToList();
        QuoteCoverageData View(CoverageData coverage, bool rvOnly, int vehicleId)
        {
            var limit = Limit(quote, coverage, vehicleId);
            return new QuoteCoverageData
            {
                CoreCoverageData = new CoreCoverageData
                {
                    Name = coverage.Code, Description = coverage.Name, TermLimit = limit, TermPremium = coverage.Limits.GetValueOrDefault(limit), VehicleNumber = vehicleId,
                    Type = coverage.IsLiability ? "Liability" : "Vehicle", Level = coverage.IsLiability ? "Policy" : "Vehicle"
                },
                AvailableLimits = coverage.Limits.Keys.Select(l => new KeyValuePair<string, string>(l, l)).ToList(), IsLiabilityCoverage = coverage.IsLiability,
                IsCoverageInQuote = limit != Rejected, IsRejectable = coverage.Limits.ContainsKey(Rejected), IsCoverageOptional = coverage.Limits.ContainsKey(Rejected),
                IsRequired = !coverage.Limits.ContainsKey(Rejected), IsRVOnly = rvOnly
            };
        }
        return new Dictionary<string, List<VehicleCoverageData>>
        {
            ["Liability"] = new()
            {
                new VehicleCoverageData(new VehicleDescriptionData { Type = "Policy" })
                {
                    Coverages = visible.Where(v => v.Coverage.IsLiability).Select(v => View(v.Coverage, v.IsRVOnly, 0)).ToList()
                }
            },
            ["Vehicle"] = quote.Vehicles.Select(vehicle =>
                new VehicleCoverageData(new VehicleDescriptionData { Id = vehicle.Id, Year = vehicle.Year, Make = vehicle.Make, Model = vehicle.Model, Type = vehicle.Type })
                {
                    Coverages = visible.Where(v => !v.Coverage.IsLiability && (!v.IsRVOnly || vehicle.Type == "RV")).Select(v => View(v.Coverage, v.IsRVOnly, vehicle.Id)).ToList()
                }).ToList()
        };
    }

    /// <summary>Each coverage saved must be of the kind saved (liability or vehicle), at a limit it offers, on a vehicle of the quote.</summary>
    private static ValueResponse<bool> SaveCoverages(LookupData data, QuoteRecord quote, IEnumerable<(int Vehicle, SaveCoreCoverageData Coverage)> saved, bool liability)
    {
        var list = saved.ToList();
        var errors = list.Select(s => data.Coverage(s.Coverage?.Name) is not { } coverage ? $"Unknown coverage {s.Coverage?.Name}."
            : coverage.IsLiability != liability ? $"{coverage.Name} is {(coverage.IsLiability ? "" : "not ")}a liability coverage."
            : !coverage.Limits.ContainsKey(s.Coverage.TermLimit ?? "") ? $"{coverage.Name} has no limit {s.Coverage.TermLimit}."
            : !liability && quote.Vehicles.All(v => v.Id != s.Vehicle) ? $"Vehicle {s.Vehicle} is not on the quote." : null).Where(e => e is not null).ToList();
        if (errors.Count > 0 || list.Count == 0)
            return ValueResponse<bool>.AsFailure(errors.DefaultIfEmpty("No coverage given.").ToList());
        foreach (var (vehicle, coverage) in list)
            quote.Coverages[(vehicle, data.Coverage(coverage.Name).Code)] = coverage.TermLimit;
        quote.Rating = null;
        return Value(true);
    }

    /// <summary>
    /// The discounts of the quote's state that apply: multi-car (2+ vehicles), paid in full, homeowner
    /// (marketing answer Homeowner = Y), good student and defensive driver (a driver with either).
    /// </summary>
    private static List<DiscountData> Discounts(Store store, QuoteRecord quote, bool paidInFull) =>
        LookupRoutes.Discounts(store.Lookups, store.Lookups.State(quote.Context.State)).Where(d => d.DiscountID switch
        {
            "MULTICAR" => quote.Vehicles.Count >= 2, "PIF" => paidInFull, "HOMEOWNER" => quote.Marketing.GetValueOrDefault("Homeowner") == "Y",
            "GOODSTUDENT" => quote.Drivers.Any(x => x.IsGoodStudent), "DEFENSIVE" => quote.Drivers.Any(x => x.HasDefensiveDriver), _ => false
        }).ToList();

    /// <summary>
    /// The rate rule, for a 6-month term (a 12-month term costs twice as much): for every vehicle, the
    /// premium of each coverage at its chosen limit (lookups.json; the liability coverages counted for every
    /// vehicle); for every rated driver, $100 ($200 under 25) and $75 for each accident or ticket reported;
    /// the premium of each enhanced feature or product chosen; less the percent of each discount that
    /// applies. Installments when not paid in full and the premium is $300 or more: one month's share
    /// down, the rest in monthly installments of equal share plus a $5 fee.
    /// </summary>
    private static Rating Rate(Store store, QuoteRecord quote, int termLength, bool pif)
    {
        var data = store.Lookups;
        decimal premium = quote.Vehicles.Sum(v => data.Coverages.Sum(c => c.Limits.GetValueOrDefault(Limit(quote, c, v.Id))))
                          + quote.Drivers.Where(Rated).Sum(d => (Age(d, quote.Context.EffectiveDate) < 25 ? 200 : 100) + 75 * (d.ManuallyReportedAccidentCount + d.ManuallyReportedTicketCount))
                          + data.EnhancedFeatures.Where(f => quote.Features.Contains(f.Id)).Sum(f => f.Premium);
        var before = premium * termLength / 6;
        decimal Total(bool paidInFull) => Math.Round(before * (100 - Discounts(store, quote, paidInFull).Sum(d => d.Percent)) / 100, 2);
        var total = Total(pif);
        var installments = !pif && total >= 300;
        var down = installments ? Math.Round(total / termLength, 2) : total;
        return new Rating(termLength, pif, before, total, Total(true), installments, down,
            installments ? termLength - 1 : 0, installments ? Math.Round((total - down) / (termLength - 1), 2) + InstallmentFee : 0);
    }

    private static string Money(decimal amount) => amount.ToString("0.00", CultureInfo.InvariantCulture);

    /// <summary>The installment dates: the draft day of each month after the effective date.</summary>
    private static List<DateTime> Dates(DateTime effective, int draftDay, int count) => Enumerable.Range(1, count)
        .Select(i => effective.AddMonths(i)).Select(m => new DateTime(m.Year, m.Month, Math.Min(draftDay, DateTime.DaysInMonth(m.Year, m.Month)))).ToList();

    private static QuoteResponse<QuoteBillingDataResponse> GetRate(Store store, QuoteRecord quote, QuoteBillingDataRequest request)
    {
        if (quote.Primary is null || quote.Vehicles.Count == 0)
            return Refuse<QuoteBillingDataResponse>("A quote is rated once it has its named insured and a vehicle.");
        if (request?.TermLength is not (6 or 12))
            return Refuse<QuoteBillingDataResponse>("A term is 6 or 12 months.");
        var rate = quote.Rating = Rate(store, quote, request.TermLength, request.IsPIF);
        var effective = quote.Context.EffectiveDate;
        quote.Context.IsPaidInFull = rate.IsPif;
        quote.Context.QuoteProdcutsDetails = new() { new QuoteProdcutsDetails { ProductName = quote.Context.Product ?? "Auto", QuoteNumber = quote.Context.QuoteNumber,
            TermLength = rate.TermLength, TermPremium = rate.Total, DownPaymentAmount = rate.DownPayment, InstallmentAmount = rate.Installment } };
        var features = store.Lookups.EnhancedFeatures;
        return Answer(quote, new QuoteBillingDataResponse
        {
            TotalPremium = Money(rate.Total), TotalBeforeDiscount = Money(rate.BeforeDiscount), DiscountAmount = Money(rate.BeforeDiscount - rate.Total),
            PaidInFullAmount = Money(rate.PaidInFull), DownPaymentAmount = Money(rate.DownPayment), InstallmentAmount = Money(rate.Installment),
            FuturePayment = Money(rate.Total - rate.DownPayment), HasInstallments = rate.HasInstallments, IsAutoPayInstallmentAvailable = rate.HasInstallments,
            TermLength = rate.TermLength, DateEff = effective, IsPIF = rate.IsPif, TermsList = new List<string> { "6", "12" },
            HidePIF = Discounts(store, quote, true).All(d => d.DiscountID != "PIF"), QuoteRulesResponse = BusinessRules(store, quote, PageName.Rate),
            EnhancedFeatures = features.Where(f => f.Group == "Features")
                .Select(f => new EnhancedFeature { ID = f.Id, Description = f.Description, IsChecked = quote.Features.Contains(f.Id) }).ToList(),
            AdditionalProducts = features.Where(f => f.Group == "Products").Select(f => new AdditionalProducts
            {
                ID = f.Id, Description = f.Description, TotalPremium = Money(f.Premium * rate.TermLength / 6m), SelectedOption = quote.Features.Contains(f.Id) ? "Y" : "N"
            }).ToList(),
            InstallmentSchedule = rate.HasInstallments ? new ProductSchedule
            {
                PaymentPlanDescription = $"{rate.InstallmentCount} monthly installments", NumberOfInstallments = rate.InstallmentCount, DownPaymentAmount = rate.DownPayment,
                DownPaymentPercent = Math.Round(rate.DownPayment * 100 / rate.Total, 2), DownPaymentDate = effective, InstallmentFeeAmount = InstallmentFee,
                InstallmentAmount = rate.Installment, InstallmentDates = Dates(effective, effective.Day, rate.InstallmentCount)
            } : null
        });
    }

    private static QuoteResponse<GetAutoPayDraftResponse> DraftDates(QuoteRecord quote, int draftDay)
    {
        if (quote.Rating is not { HasInstallments: true } rate)
            return Refuse<GetAutoPayDraftResponse>("The quote is not rated with installments.");
        if (draftDay is < 1 or > 28)
            return Refuse<GetAutoPayDraftResponse>("A draft day is from 1 to 28.");
        var dates = Dates(quote.Context.EffectiveDate, draftDay, rate.InstallmentCount);
        return Answer(quote, new GetAutoPayDraftResponse
        {
            ScheduleOptions = new Dictionary<int, IList<DateTime>> { [draftDay] = dates }, FirstDraftDate = dates[0].ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)
        });
    }

    /// <summary>A payment session for the amount due now (the down payment, or the whole premium paid in full); bind takes its token.</summary>
    private static ValueResponse<GetPaymentGatewayURLResponse> PaymentGateway(LookupData data, QuoteRecord quote, GetPaymentGatewayURLRequest request)
    {
        if (quote.Rating is not { } rate)
            return ValueResponse<GetPaymentGatewayURLResponse>.AsFailure("Rate the quote before paying.");
        if (request.DownPaymentAmount != rate.DownPayment)
            return ValueResponse<GetPaymentGatewayURLResponse>.AsFailure($"The amount due now is {Money(rate.DownPayment)}.");
        var session = Guid.NewGuid().ToString("N");
        quote.PaymentToken = Guid.NewGuid().ToString("N");
        quote.PaymentAmount = request.DownPaymentAmount;
        return Value(new GetPaymentGatewayURLResponse
        {
            Successful = true, Id = session, PaymentSessionId = session, Token = quote.PaymentToken, Status = "Created",
            PaymentUrl = $"{data.Sites["PaymentGateway"]}?session={session}&returnUrl={Uri.EscapeDataString(request.ReturnUrl ?? "")}"
        });
    }

    /// <summary>
    /// Bind: the quote is rated, not referred by the application rules (else it is declined), paid through
    /// the payment gateway (its token) with at least the amount due now, and not bound before. It becomes a
    /// policy of the store with its insured, drivers, vehicles, coverages, billing, the payment, a
    /// declarations page and its documents waiting for an e-signature.
    /// </summary>
    private static QuoteResponse<ProcessBindResponse> Bind(Store store, QuoteRecord quote, ProcessBindRequest request)
    {
        var bound = store.Policies.Count(p => p.PolicyId is >= 23001 and <= 23009);
        var errors = new[]
        {
            quote.PolicyNumber is null ? null : $"The quote is bound as policy {quote.PolicyNumber}.",
            quote.Rating is null ? "Rate the quote before binding it." : null,
            quote.PaymentToken is null || request?.pgToken != quote.PaymentToken ? "No payment was made for this quote." : null,
            quote.Rating is { } r && (request?.bindPaymentInfo?.downPaymentAmount ?? 0) < r.DownPayment ? $"The amount due now is {Money(r.DownPayment)}." : null,
            bound == 9 ? "No policy numbers left." : null
        }.Where(e => e is not null).ToList();
        if (errors.Count > 0)
            return new QuoteResponse<ProcessBindResponse>
            {
                Successful = false, Messages = errors, Context = quote.Context, Data = new ProcessBindResponse { errors = errors, errorType = "Bind" }
            };
        if (ApplicationRules(quote) is { IsEligibleForRefer: true } refer)
            return Answer(quote, new ProcessBindResponse { isDeclined = true, errors = new List<string> { refer.RedirectMessage }, errorType = refer.RuleName });
        var policy = Policy(store, quote, request, 23001 + bound, $"4100023{bound + 1:000}");
        store.Policies.Add(policy);
        (quote.PolicyId, quote.PolicyNumber) = (policy.PolicyId, policy.PolicyNumber);
        (quote.Context.PolicyId, quote.Context.PolicyNumber) = (policy.PolicyId, policy.PolicyNumber);
        return Answer(quote, new ProcessBindResponse
        {
            policyId = policy.PolicyId, policyNumber = policy.PolicyNumber, paymentToken = request.pgToken, errors = new List<string>(),
            confirmationNumber = $"{quote.Context.QuoteNumber}-{policy.PolicyNumber[^3..]}"
        });
    }

    /// <summary>The policy record of a bound quote, in the shape of seed.json's policies.</summary>
    private static PolicyRecord Policy(Store store, QuoteRecord quote, ProcessBindRequest request, int policyId, string policyNumber)
    {
        var (context, rate, insured, data) = (quote.Context, quote.Rating, quote.Primary, store.Lookups);
        var effective = context.EffectiveDate;
        var paid = request.bindPaymentInfo.downPaymentAmount;
        var draftDay = request.bindPaymentInfo is { isAutoPay: true, draftDay: > 0 } auto ? auto.draftDay : effective.Day;
        var dates = Dates(effective, draftDay, rate.InstallmentCount);
        var rateManual = store.AppRollouts.Where(r => r.State == context.State).OrderBy(r => r.PlanCode != context.PlanCode).FirstOrDefault()?.RateManual ?? 0;
        object Covered(CoverageData c, int vehicleId) => new { CoverageCode = c.Code, CoverageName = c.Name, Limit = Limit(quote, c, vehicleId), DeductibleAmount = Limit(quote, c, vehicleId),
            UnitType = c.IsLiability ? null : "Vehicle", UnitNumber = vehicleId, PrintDisplay = $"{c.Name} {Limit(quote, c, vehicleId)}" };
        var record = new
        {
            Term = PolicyTerm.Current, PolicyType = "ppa", AccountHolderId = 72301 + policyId - 23001, ESignature = EsigNotification.Outstanding,
            PolicyInfo = new
            {
                ContactInformation = new
                {
                    insured.FirstName, insured.LastName, EmailAddress = insured.Email, Dob = insured.DateOfBirth,
                    HomeAddress = new
                    {
                        Address = insured.Address?.MailingAddress, City = insured.Address?.City, State = insured.Address?.State ?? context.State,
                        ZipCode = insured.Address?.ZipCode ?? context.ZipCode
                    },
                    PhoneNumbers = string.IsNullOrEmpty(insured.PrimaryPhone) ? new object[0]
                        : new object[] { new { Number = insured.PrimaryPhone, Type = insured.PrimaryPhoneType ?? "Mobile", Priority = 1 } }
                },
                CoreDetails = new
                {
                    PolicyId = policyId, PolicyNumber = policyNumber, PolicySuffix = "01", Product = "PPA", SubProduct = "PPA", context.State, SiteName = "PL", PolicyStatus = "Active",
                    EffectiveDate = effective, ExpirationDate = effective.AddMonths(rate.TermLength), RateManual = rateManual, context.PlanCode, AmountDue = 0,
                    RemainingBalance = rate.Total - paid, PaymentPlan = rate.InstallmentCount + 1, PaymentMethod = context.PaymentMethod ?? "CreditCard", Term = rate.TermLength,
                    DistributionChannel = "internet"
                },
                BillingDetails = new
                {
                    AmountDueDate = dates.FirstOrDefault(), CurrentAmountDue = 0, RemainingBalanceAmount = rate.Total - paid, LastPaymentAmount = paid,
                    LastPaymentReceivedDate = store.Clock().Date,
                    TotalPremiumAmount = rate.Total, Status = "Active", PolicyNumber = policyNumber, PolicyTerm = "Current", InsuredEmail = insured.Email,
                    InsuredFullName = $"{insured.FirstName} {insured.LastName}", PaymentPlan = rate.IsPif ? "Paid In Full" : "Monthly", PaymentMethod = context.PaymentMethod ?? "CreditCard",
                    PaymentPlanDescription = rate.IsPif ? "Paid in full" : $"{rate.InstallmentCount} monthly installments"
                },
                SubData = new { DocumentDeliveryMethod = "Mail", IsEmailAvailable = !string.IsNullOrEmpty(insured.Email), IsEligibleForIDCards = true },
                Vehicles = quote.Vehicles.Select(v => new
                {
                    UnitNumber = v.Id, v.Year, Make = data.Vehicle(v.Year, v.Make, v.Model)?.MakeName ?? v.Make, v.Model, v.Style, VehicleIdentificationNumber = v.VIN,
                    IsSelfPropelled = v.IsSelfPropelled, Coverages = data.Coverages.Where(c => !c.IsLiability && Limit(quote, c, v.Id) != Rejected).Select(c => Covered(c, v.Id))
                }),
                Drivers = quote.Drivers.Select(d => new
                {
                    DriverNumber = d.Id, d.FirstName, d.LastName, BirthDate = d.DateOfBirth, d.Gender, d.MaritalStatus, Relationship = d.RelationshipToInsured, d.DriverStatus,
                    DriverLicenseState = d.LicenseState, DriverLicenseNumber = d.LicenseNumber
                }),
                PolicyLevelCoverages = data.Coverages.Where(c => c.IsLiability && Limit(quote, c, 0) != Rejected).Select(c => Covered(c, 0)),
                AuthorizedUsers = new object[0], AncillaryProducts = new object[0], PolicyDiscounts = new object[0], LineOfBusinesses = new object[0]
            },
            PaymentHistory = new[] { new { PolicyType = "PPA", PaymentAmount = paid, PaymentMethod = context.PaymentMethod ?? "CreditCard", PaymentDate = store.Clock().Date } },
            Schedule = dates.Select((date, i) => new
            {
                InvSeqNo = i + 1, PolicyID = policyId, Product = "PPA", PremInvDesc = $"Installment {i + 1}", PremInvDate = date, BillDate = date.AddDays(-20),
                PremInvAmt = rate.Installment, PremAmt = rate.Installment - InstallmentFee, FeeAmt = InstallmentFee, TaxAmt = 0
            }),
            Documents = new[]
            {
                new { LibraryIndex = $"{policyId}01", FileName = "Declarations Page", FileType = "Declarations", PolicyID = $"{policyId}", EffectiveDate = effective, Activity = "New Business" }
            }
        };
        return JsonSerializer.SerializeToNode(record, Json).Deserialize<PolicyRecord>(Json);
    }

    /// <summary>The proofs a bound quote owes: the lienholder of each financed vehicle, the prior insurance it claimed, each defensive-driver course.</summary>
    private static IEnumerable<ProofCodeToDo> ProofCodes(QuoteRecord quote)
    {
        if (quote is null)
            yield break;
        var due = quote.Context.EffectiveDate.AddDays(30);
        foreach (var interest in quote.AdditionalInterests)
            yield return new ProofCodeToDo { ToDoId = "Lienholder", VehicleId = interest.VehicleId, ActionDate = due, SourceRuleNumber = interest.Name };
        if (quote.PriorPolicy?.IsCurrentlyInsured == true)
            yield return new ProofCodeToDo { ToDoId = "PriorInsurance", ActionDate = due, SourceRuleNumber = quote.PriorPolicy.PriorLiabilityLimits };
        foreach (var driver in quote.Drivers.Where(d => d.HasDefensiveDriver))
            yield return new ProofCodeToDo { ToDoId = "DefensiveDriver", DriverId = driver.Id, ActionDate = due };
    }
}

/// <summary>A quote of the quote routes: its context and all its save calls have sent.</summary>
public class QuoteRecord
{
    public QuoteContext Context { get; set; }
    public List<QuoteDriver> Drivers { get; } = new();
    public List<QuoteVehicle> Vehicles { get; } = new();
    /// <summary>The limit chosen, by vehicle id (0: the quote's liability coverages) and coverage code.</summary>
    public Dictionary<(int Vehicle, string Code), string> Coverages { get; } = new();
    /// <summary>The enhanced features and products chosen, by id.</summary>
    public HashSet<string> Features { get; } = new(StringComparer.OrdinalIgnoreCase);
    public List<AdditionalInterest> AdditionalInterests { get; } = new();
    /// <summary>Underwriting answers (Y / N) by question name.</summary>
    public Dictionary<string, string> Answers { get; } = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, string> Marketing { get; } = new(StringComparer.OrdinalIgnoreCase);
    public List<UISnapshotData> Snapshots { get; } = new();
    public QuoteAdditionalData PriorPolicy { get; set; }
    public SaveQuoteAdditionalInfoRequest AdditionalInfo { get; set; }
    /// <summary>The last rate; a save that changes the rate clears it.</summary>
    public Rating Rating { get; set; }
    public QuoteRulesResponse Rules { get; set; }
    public Tuple<bool, bool> FraudCheck { get; set; }
    public bool CreditOrdered { get; set; }
    public bool CurrentCarrierFound { get; set; }
    public bool JobsReleased { get; set; }
    public string PaymentToken { get; set; }
    public decimal PaymentAmount { get; set; }
    public int PolicyId { get; set; }
    public string PolicyNumber { get; set; }
    public QuoteDriver Primary => Drivers.FirstOrDefault(d => d.Id == 1);
}

/// <summary>A rate of the rate rule: the term premium before and after discounts, paid in full, and the installments.</summary>
public record Rating(int TermLength, bool IsPif, decimal BeforeDiscount, decimal Total, decimal PaidInFull, bool HasInstallments, decimal DownPayment,
    int InstallmentCount, decimal Installment);
