// Back-end stand-in for the insurer's policy-change (endorsement) system behind IEndorsementApi,
// not rebuilt. A change is a bundle kept in the store: it opens as a copy of the policy's vehicles,
// drivers and coverages; the add / remove / coverage / interest / answer calls change the bundle;
// validation applies the stop rules of Validate below; finishing with a commit applies the bundle to
// the policy and adds it to the policy's history.
// Rate rule (a term's premium): $300 a vehicle, $40 a vehicle coverage, $150 a driver. The rate change
// of a bundle is the rule over the bundle less the rule over the policy it was opened from.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.Enums;

namespace BackEnd;

public static class EndorsementRoutes
{
    public const decimal VehicleRate = 300m, CoverageRate = 40m, DriverRate = 150m;
    public const string BundleNotFound = "No open policy change has that key.";

    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/Endorsement/IsPolicyEligibleForEndorsements", (string policyNumber) => Eligible(store.Policy(policyNumber)));
        // The client writes the postal code's parts as query fields (primary, extension).
        app.MapGet("/Endorsement/GetIsMoratorium", (string state, string primary) =>
            store.Moratoriums.Any(m => m.State == state && m.ZipCodes.Any(z => primary?.StartsWith(z) == true)));
        app.MapPost("/Endorsement/CreateEndorsement", (StartEndorsementBundleRequest request) => Create(store, request));
        app.MapGet("/Endorsement/GetBundle", (string key) => store.Bundles.TryGetValue(key ?? "", out var bundle)
            ? Answer(new { Bundle = bundle }) : Results.NotFound());
        app.MapPost("/Endorsement/AddDriver", (DriverChange request) => Change(store, request.BundleKey, bundle => AddDriver(bundle, request)));
        app.MapPost("/Endorsement/AddVehicle", (VehicleChange request) => Change(store, request.BundleKey, bundle => AddVehicle(bundle, request)));
        app.MapPost("/Endorsement/VehicleHistory", (VehicleHistoryBundleRequest request) => Change(store, request.BundleKey, bundle =>
        {
            if (Vehicle(bundle, request.VehicleKey) is not { } vehicle)
                return "No vehicle of the change has that unit number.";
            (vehicle.History, vehicle.TitleDuration) = (request.Options, request.TitleDuration);
            return null;
        }));
        app.MapPost("/Endorsement/RemoveDriver", (RemoveDriverBundleRequest request) => Change(store, request.BundleKey, bundle => RemoveDriver(bundle, request.DriverNumber)));
        app.MapPost("/Endorsement/RemoveVehicle", (RemoveVehicleBundleRequest request) => Change(store, request.BundleKey, bundle => RemoveVehicle(bundle, request.VehicleNumber)));
        app.MapPost("/Endorsement/GetEndorsementHistory", (EndorsementHistoryBundleRequest request) => Read(store, request.BundleKey, bundle =>
            new { Info = store.Policy(bundle.Policy.PolicyId).EndorsementHistory }));
        app.MapPost("/Endorsement/SyncUnderwritingQuestions", (QuestionSync request) => Read(store, request.BundleKey, bundle =>
        {
            foreach (var answer in request.Answers ?? new())
                bundle.Answers[answer.Key] = answer.Answer;
            return new { Questions = Questions(store, bundle) };
        }));
        app.MapPost("/Endorsement/AddAdditionalInterest", (AddAdditionalInterestBundleRequest request) => Change(store, request.DocumentId, bundle =>
            Vehicle(bundle, request.VehicleId) is { } vehicle ? AddInterests(vehicle, request.AdditionalInterestRequests) : "No vehicle of the change has that unit number."));
        app.MapPost("/Endorsement/ChangeAdditionalInterest", (ChangeAdditionalInterestBundleRequest request) => Change(store, request.DocumentId, bundle =>
            Vehicle(bundle, request.VehicleId) is { } vehicle ? ChangeInterests(vehicle, request.AdditionalInterestChanges) : "No vehicle of the change has that unit number."));
        app.MapPost("/Endorsement/RemoveAdditionalInterest", (RemoveAdditionalInterestBundleRequest request) => Change(store, request.DocumentId, bundle =>
        {
            if (Vehicle(bundle, request.VehicleId) is not { } vehicle)
                return "No vehicle of the change has that unit number.";
            if (request.AdditionalInterestNumbers?.Except(vehicle.Interests.Select(i => i.Number)).Any() != false)
                return "The vehicle has no additional interest of that number.";
            vehicle.Interests.RemoveAll(i => request.AdditionalInterestNumbers.Contains(i.Number));
            return null;
        }));
        app.MapPost("/Endorsement/ApplyCoverage", (CoverageChange request) => Change(store, request.BundleKey, bundle => ApplyCoverages(bundle, request.Coverages)));
        app.MapPost("/Endorsement/GetEndorsementRateChange", (BundleBody request) => Read(store, request.BundleKey, bundle => new { Info = RateLines(store, bundle) }));
        app.MapPost("/Endorsement/Validate", (BundleBody request) => Read(store, request.BundleKey, bundle => new { Value = Validate(store, bundle) }));
        app.MapPost("/Endorsement/PreviewBundle", (BundleBody request) => Read(store, request.BundleKey, bundle => new { Info = bundle, Messages = Preview(store, bundle) }));
        app.MapPost("/Endorsement/GetBillingSummary", (BundleBody request) => Read(store, request.BundleKey, bundle => new { Info = BillingSummary(store, bundle) }));
        app.MapPost("/Endorsement/FinishBundle", (FinishBody request) => Finish(store, request));
        app.MapPost("/Endorsement/GetAvailableCoverages", (BundleBody request) => Read(store, request.BundleKey, bundle => AvailableCoverages(store, bundle)));
    }

    private static bool Eligible(PolicyRecord policy) => policy?.PolicyInfo.CoreDetails is { IsPolicyCancelled: false, IsPolicyLocked: false };

    /// <summary>A success answer: Successful, no messages unless the fields bring them, and the fields.</summary>
    private static object Answer(object fields)
    {
        var answer = new Dictionary<string, object> { ["successful"] = true, ["messages"] = new List<string>() };
        foreach (var field in fields.GetType().GetProperties())
            answer[JsonNaming(field.Name)] = field.GetValue(fields);
        return answer;
    }

    private static string JsonNaming(string name) => char.ToLowerInvariant(name[0]) + name[1..];

    private static object Refused(string message) => new { Successful = false, Messages = new List<string> { message } };

    private static object Read(Store store, string key, Func<BundleRecord, object> read) =>
        store.Bundles.TryGetValue(key ?? "", out var bundle) ? Answer(read(bundle)) : Refused(BundleNotFound);

    /// <summary>A change of an open bundle: the change gives a refusal, or null when it was made.</summary>
    private static object Change(Store store, string key, Func<BundleRecord, string> change)
    {
        if (!store.Bundles.TryGetValue(key ?? "", out var bundle) || bundle.Finished)
            return Refused(BundleNotFound);
        if (change(bundle) is { } refusal)
            return Refused(refusal);
        bundle.Version++;
        return Answer(new { Bundle = bundle });
    }

    /// <summary>Opens a change of the policy whose quote number is given, effective within its term.</summary>
    private static object Create(Store store, StartEndorsementBundleRequest request)
    {
        var policy = store.Policies.FirstOrDefault(p => p.Term == PolicyTerm.Current && p.PolicyInfo.CoreDetails.QuoteNumber == request.QuoteNumber);
        if (policy is null)
            return Refused("No policy has that quote number.");
        if (!Eligible(policy))
            return Refused("This policy cannot be changed online.");
        var core = policy.PolicyInfo.CoreDetails;
        if (request.EffectiveDate.Date < core.EffectiveDate || request.EffectiveDate.Date >= core.ExpirationDate)
            return Refused("The change must take effect within the policy term.");
        var bundle = new BundleRecord
        {
            Key = Guid.NewGuid().ToString("N"),
            Policy = new BundlePolicy
            {
                PolicyNumber = core.PolicyNumber, PolicyId = policy.PolicyId, QuoteNumber = request.QuoteNumber, FirmId = core.FirmId ?? 0,
                EffectiveDate = request.EffectiveDate.Date, ExpireDate = core.ExpirationDate ?? default, OriginalEffectiveDate = core.EffectiveDate ?? default,
                RatingDate = request.EffectiveDate.Date, GoverningState = core.State, ProductCode = core.Product, ProductVersion = core.ProductVersion, PlanCode = core.PlanCode,
                Vehicles = (policy.PolicyInfo.Vehicles ?? new()).Where(v => v.IsRemoved != true).Select(v => new BundleVehicle
                {
                    Key = v.UnitNumber.ToString(), UnitNumber = v.UnitNumber ?? 0, Year = v.Year ?? 0, Make = v.Make, Model = v.Model, Style = v.Style,
                    Vin = v.VehicleIdentificationNumber, Category = v.Type,
                    Coverages = (v.Coverages ?? new()).Where(c => c.IsRemoved != true).Select(c => new BundleCoverage { Code = c.CoverageCode, Limit = c.DeductibleAmount ?? c.Limit }).ToList(),
                    Interests = (v.AdditionalInterests ?? new()).Select(i => new Interest { Number = i.AdditionalInterestNumber ?? 0, Type = i.Type, Name = i.Name }).ToList()
                }).ToList(),
                Drivers = (policy.PolicyInfo.Drivers ?? new()).Select(d => new BundleDriver
                {
                    Key = d.DriverNumber.ToString(), UnitNumber = d.DriverNumber ?? 0, FirstName = d.FirstName, MiddleName = d.MiddleName, LastName = d.LastName,
                    BirthDate = d.BirthDate ?? default, Relationship = d.Relationship, Attributes = d.Relationship == "Insured" ? DriverAttributesFlag.NamedInsured : DriverAttributesFlag.None
                }).ToList()
            }
        };
        bundle.OpenedRate = Rate(bundle);
        store.Bundles[bundle.Key] = bundle;
        return Answer(new { Info = bundle });
    }

    private static string AddDriver(BundleRecord bundle, DriverChange request)
    {
        if (string.IsNullOrWhiteSpace(request.FirstName) || string.IsNullOrWhiteSpace(request.LastName) || request.BirthDate == default)
            return "A driver needs a first name, a last name and a birth date.";
        var attributes = DriverAttributesFlag.New | DriverAttributesFlag.Rated | (request.Gender is "F" or "Female" ? DriverAttributesFlag.Female : DriverAttributesFlag.Male);
        var number = bundle.Policy.Drivers.Select(d => d.UnitNumber).DefaultIfEmpty().Max() + 1;
        bundle.Policy.Drivers.Add(new BundleDriver
        {
            Key = number.ToString(), UnitNumber = number, Created = DateTime.Now, FirstName = request.FirstName.Trim(), MiddleName = request.MiddleName,
            LastName = request.LastName.Trim(), BirthDate = request.BirthDate, Gender = request.Gender, MaritalStatus = request.MaritalStatus,
            Relationship = request.Relationship, DriverStatus = request.DriverStatus, Attributes = attributes,
            LicenseNumber = request.DriverLicense?.Number, LicenseState = request.DriverLicense?.State
        });
        return null;
    }

    private static string AddVehicle(BundleRecord bundle, VehicleChange request)
    {
        var vin = request.VehicleIdentificationNumber?.ToString();
        if (request.Year == 0 || string.IsNullOrWhiteSpace(request.Make))
            return "A vehicle needs a year and a make.";
        if (!string.IsNullOrEmpty(vin) && Active(bundle.Policy.Vehicles).Any(v => v.Vin == vin))
            return "That vehicle is already on the policy.";
        var number = bundle.Policy.Vehicles.Select(v => v.UnitNumber).DefaultIfEmpty().Max() + 1;
        bundle.Policy.Vehicles.Add(new BundleVehicle
        {
            Key = number.ToString(), UnitNumber = number, Year = request.Year, Make = request.Make, Model = request.Model, Style = request.Style,
            Category = request.Category, Description = request.Description, Vin = vin, OwnershipStatus = request.OwnershipStatus,
            PrimaryUse = request.PrimaryUse, Attributes = VehicleAttributesFlag.New
        });
        return null;
    }

    private static string RemoveDriver(BundleRecord bundle, int driverNumber)
    {
        var driver = Active(bundle.Policy.Drivers).FirstOrDefault(d => d.UnitNumber == driverNumber);
        if (driver is null)
            return "No driver of the change has that number.";
        if (driver.Attributes.HasFlag(DriverAttributesFlag.NamedInsured))
            return "The named insured cannot be removed.";
        driver.Attributes |= DriverAttributesFlag.Cancelled | DriverAttributesFlag.Deleted;
        return null;
    }

    private static string RemoveVehicle(BundleRecord bundle, int vehicleNumber)
    {
        var vehicle = Vehicle(bundle, vehicleNumber);
        if (vehicle is null)
            return "No vehicle of the change has that unit number.";
        if (Active(bundle.Policy.Vehicles).Count() == 1)
            return "A policy keeps at least one vehicle.";
        vehicle.Attributes |= VehicleAttributesFlag.Cancelled | VehicleAttributesFlag.Deleted;
        return null;
    }

    private static string AddInterests(BundleVehicle vehicle, List<AdditionalInterestRequest> interests)
    {
        if (interests is not { Count: > 0 } || interests.Any(i => string.IsNullOrWhiteSpace(i.Name)))
            return "An additional interest needs a name.";
        foreach (var i in interests)
            vehicle.Interests.Add(new Interest
            {
                Number = vehicle.Interests.Select(n => n.Number + 1).DefaultIfEmpty().Max(), Type = i.AdditionalInterestType, Name = i.Name,
                Address = i.Address, Address2 = i.Address2, City = i.City, State = i.State, Zip = i.Zip
            });
        return null;
    }

    /// <summary>Each change replaces the named fields of one interest (its patch document: path, op, value).</summary>
    private static string ChangeInterests(BundleVehicle vehicle, List<AdditionalInterestChange> changes)
    {
        foreach (var change in changes ?? new())
        {
            if (vehicle.Interests.FirstOrDefault(i => i.Number == change.AdditionalInterestNumber) is not { } interest)
                return "The vehicle has no additional interest of that number.";
            foreach (var patch in change.PatchDocument ?? new())
            {
                if (!string.Equals(patch.Operation, "Replace", StringComparison.OrdinalIgnoreCase)
                    || typeof(Interest).GetProperty(patch.Path ?? "") is not { PropertyType: var type } field || type != typeof(string))
                    return $"An additional interest cannot take '{patch.Operation} {patch.Path}'.";
                field.SetValue(interest, patch.Value);
            }
        }
        return null;
    }

    /// <summary>Remove takes the coverage off; any other action sets it with its limit (on one vehicle, or every vehicle).</summary>
    private static string ApplyCoverages(BundleRecord bundle, List<CoverageBody> coverages)
    {
        foreach (var coverage in coverages ?? new())
        {
            var vehicles = Active(bundle.Policy.Vehicles).Where(v => coverage.VehicleKey == EndorsementCoverageInfo.EveryVehicleKey || v.UnitNumber == coverage.VehicleKey).ToList();
            if (vehicles.Count == 0)
                return "No vehicle of the change has that unit number.";
            foreach (var vehicle in vehicles)
            {
                vehicle.Coverages.RemoveAll(c => c.Code == coverage.Name);
                if (coverage.Action != EndorsementCoverageAction.Remove)
                    vehicle.Coverages.Add(new BundleCoverage { Code = coverage.Name, Limit = coverage.Limit, Attributes = CoverageAttributesFlag.New });
            }
        }
        return null;
    }

    private static IEnumerable<BundleVehicle> Active(List<BundleVehicle> vehicles) => vehicles.Where(v => !v.Attributes.HasFlag(VehicleAttributesFlag.Deleted));

    private static IEnumerable<BundleDriver> Active(List<BundleDriver> drivers) => drivers.Where(d => !d.Attributes.HasFlag(DriverAttributesFlag.Deleted));

    private static BundleVehicle Vehicle(BundleRecord bundle, int unitNumber) => Active(bundle.Policy.Vehicles).FirstOrDefault(v => v.UnitNumber == unitNumber);

    private static decimal VehicleRateOf(BundleVehicle vehicle) => VehicleRate + CoverageRate * vehicle.Coverages.Count;

    /// <summary>The rate rule over the bundle's active vehicles and drivers.</summary>
    private static decimal Rate(BundleRecord bundle) =>
        Active(bundle.Policy.Vehicles).Sum(VehicleRateOf) + DriverRate * Active(bundle.Policy.Drivers).Count();

    private static decimal Premium(Store store, BundleRecord bundle) => store.Policy(bundle.Policy.PolicyId).Billing?.TotalPremiumAmount ?? 0;

    /// <summary>One line a vehicle and one for the drivers (term before and after the change), and the total.</summary>
    private static object RateLines(Store store, BundleRecord bundle)
    {
        var policy = store.Policy(bundle.Policy.PolicyId).PolicyInfo;
        var lines = bundle.Policy.Vehicles.Select(v =>
        {
            var before = policy.Vehicles?.FirstOrDefault(p => p.UnitNumber == v.UnitNumber && p.IsRemoved != true) is { } current
                ? VehicleRate + CoverageRate * (current.Coverages ?? new()).Count(c => c.IsRemoved != true) : 0;
            return Line($"{v.Year} {v.Make} {v.Model}", before, Active(bundle.Policy.Vehicles).Contains(v) ? VehicleRateOf(v) : 0, PolicyRateChangeInfo.LineItemType.Item);
        }).ToList();
        lines.Add(Line("Drivers", DriverRate * (policy.Drivers?.Count ?? 0), DriverRate * Active(bundle.Policy.Drivers).Count(), PolicyRateChangeInfo.LineItemType.Item));
        var premium = Premium(store, bundle);
        lines.Add(Line("Total premium", premium, premium + Rate(bundle) - bundle.OpenedRate, PolicyRateChangeInfo.LineItemType.Total));
        return new { VehicleLineItems = lines, AdditionalProductLineItems = new List<object>() };
    }

    private static object Line(string description, decimal before, decimal after, PolicyRateChangeInfo.LineItemType type) =>
        new { Description = description, CurrentTotal = before, ModifiedTotal = after, CurrentTerm = before, ModifiedTerm = after, LineType = type };

    /// <summary>
    /// Stop rules: the policy keeps a vehicle and a driver; an added driver is 16 or older on the
    /// change's effective date; an added vehicle has no branded title; every underwriting question of
    /// the change is answered No.
    /// </summary>
    private static List<EvaluatedRuleInfo> Validate(Store store, BundleRecord bundle)
    {
        var rules = new List<EvaluatedRuleInfo>();
        void Stop(string key, string description) => rules.Add(new EvaluatedRuleInfo { Key = key, Description = description, IsStop = true });
        if (!Active(bundle.Policy.Vehicles).Any())
            Stop("NoVehicle", "The policy must keep at least one vehicle.");
        if (!Active(bundle.Policy.Drivers).Any())
            Stop("NoDriver", "The policy must keep at least one driver.");
        foreach (var driver in Active(bundle.Policy.Drivers).Where(d => d.Attributes.HasFlag(DriverAttributesFlag.New) && d.BirthDate.AddYears(16) > bundle.Policy.EffectiveDate))
            Stop("DriverAge", $"{driver.FirstName} {driver.LastName} is under 16 on the change's effective date.");
        foreach (var vehicle in Active(bundle.Policy.Vehicles).Where(v => v.History.HasFlag(VehicleHistoryFlags.BrandedTitle)))
            Stop("BrandedTitle", $"The {vehicle.Year} {vehicle.Make} {vehicle.Model} has a branded title and cannot be added online.");
        foreach (var question in Questions(store, bundle).Where(q => q.Answer == "1"))
            Stop("Underwriting", $"An agent needs to review this change: {question.Text}");
        return rules;
    }

    /// <summary>The underwriting questions of each vehicle and driver the change adds, with the answers kept so far.</summary>
    private static List<Question> Questions(Store store, BundleRecord bundle)
    {
        var units = Active(bundle.Policy.Vehicles).Where(v => v.Attributes.HasFlag(VehicleAttributesFlag.New)).Select(v => ("Vehicle", v.UnitNumber))
            .Concat(Active(bundle.Policy.Drivers).Where(d => d.Attributes.HasFlag(DriverAttributesFlag.New)).Select(d => ("Driver", d.UnitNumber)));
        return units.SelectMany(unit => store.UnderwritingQuestions.Where(t => t.UnitCode == unit.Item1).Select(t =>
        {
            var key = $"{t.Name}-{unit.Item1}-{unit.UnitNumber}";
            var answer = bundle.Answers.GetValueOrDefault(key) ?? "";
            return new Question
            {
                Key = key, Name = t.Name, Type = "Radio", UnitCode = unit.Item1, UnitNumber = unit.UnitNumber, Text = t.Text, Answer = answer,
                AnswerOptions = t.AnswerOptions, Attributes = answer == "" ? QuestionAttributesFlag.New : QuestionAttributesFlag.Answered
            };
        })).Select((q, i) => { q.Ordinal = i + 1; return q; }).ToList();
    }

    /// <summary>What the change does, one line each, and its rate change.</summary>
    private static List<string> Preview(Store store, BundleRecord bundle)
    {
        var lines = bundle.Policy.Vehicles.Where(v => v.Attributes.HasFlag(VehicleAttributesFlag.New) != v.Attributes.HasFlag(VehicleAttributesFlag.Deleted))
            .Select(v => $"{(v.Attributes.HasFlag(VehicleAttributesFlag.New) ? "Add" : "Remove")} vehicle {v.Year} {v.Make} {v.Model}")
            .Concat(bundle.Policy.Drivers.Where(d => d.Attributes.HasFlag(DriverAttributesFlag.New) != d.Attributes.HasFlag(DriverAttributesFlag.Deleted))
                .Select(d => $"{(d.Attributes.HasFlag(DriverAttributesFlag.New) ? "Add" : "Remove")} driver {d.FirstName} {d.LastName}"))
            .ToList();
        var change = Rate(bundle) - bundle.OpenedRate;
        lines.Add(string.Format(CultureInfo.InvariantCulture, "Premium change {0}${1:0.00}: new term premium ${2:0.00}", change < 0 ? "-" : "+", Math.Abs(change), Premium(store, bundle) + change));
        return lines;
    }

    /// <summary>An increase is spread over the installments left plus one paid now (the down payment); a decrease lowers the balance.</summary>
    private static object BillingSummary(Store store, BundleRecord bundle)
    {
        var policy = store.Policy(bundle.Policy.PolicyId);
        var change = Rate(bundle) - bundle.OpenedRate;
        var downPayment = change > 0 ? Math.Round(change / (policy.Schedule.Count + 1), 2) : 0;
        return new
        {
            DownPayment = downPayment, CurrentDue = (policy.Billing?.CurrentAmountDue ?? 0) + downPayment, OtherAmount = 0m,
            BalanceRemaining = (policy.Billing?.RemainingBalanceAmount ?? 0) + change - downPayment
        };
    }

    private static object AvailableCoverages(Store store, BundleRecord bundle)
    {
        object Offers(string riskType) => store.CoverageOffers.Where(o => o.RiskType == riskType).Select(o => new
        {
            o.Key, o.Name, o.Category, o.RiskType, Limits = o.Limits.Select(l => new { Key = l, o.Category, Name = l }).ToList()
        }).ToList();
        var p = bundle.Policy;
        return new
        {
            Policy = new { p.PolicyNumber, p.PolicyId, p.FirmId, p.PlanCode, p.ProductCode, p.ProductVersion, p.GoverningState, p.RatingDate, AvailableCoverages = Offers("Policy") },
            Vehicles = Active(p.Vehicles).Select(v => new
            {
                v.Key, v.UnitNumber, v.Make, v.Model, v.Style, v.Year, v.Category, v.Attributes, AvailableCoverages = Offers("Vehicle"),
                ActiveCoverages = v.Coverages.Select(c => new
                {
                    Name = c.Code, Category = store.CoverageOffers.FirstOrDefault(o => o.Key == c.Code)?.Category, c.Limit, Level = "Vehicle",
                    Status = "Active", v.UnitNumber, Premium = CoverageRate
                }).ToList()
            }).ToList()
        };
    }

    /// <summary>
    /// Checks the bundle first (the stop rules); without a commit nothing else happens. A commit applies
    /// the bundle to the policy: vehicles and drivers added and removed, coverages and interests, the
    /// premium and balance by the rate change, the endorsement number and the history.
    /// </summary>
    private static object Finish(Store store, FinishBody request)
    {
        if (!store.Bundles.TryGetValue(request.BundleKey ?? "", out var bundle) || bundle.Finished)
            return Refused(BundleNotFound);
        var validations = Validate(store, bundle);
        if (validations.Any(v => v.IsStop))
            return new { Successful = false, Messages = validations.Select(v => v.Description).ToList(), Bundle = bundle, Validations = validations };
        if (request.IsCommit)
            Apply(store, bundle, request.AmountPaid);
        return Answer(new { Bundle = bundle, Validations = validations });
    }

    private static void Apply(Store store, BundleRecord bundle, decimal amountPaid)
    {
        var policy = store.Policy(bundle.Policy.PolicyId);
        var info = policy.PolicyInfo;
        var change = Rate(bundle) - bundle.OpenedRate;
        var description = string.Join("; ", Preview(store, bundle).SkipLast(1).DefaultIfEmpty("Coverage change"));
        foreach (var vehicle in bundle.Policy.Vehicles)
        {
            var current = (info.Vehicles ??= new()).FirstOrDefault(v => v.UnitNumber == vehicle.UnitNumber && v.IsRemoved != true);
            if (vehicle.Attributes.HasFlag(VehicleAttributesFlag.Deleted))
            {
                if (current is not null)
                    current.IsRemoved = true;
                continue;
            }
            if (current is null)
                info.Vehicles.Add(current = new SyleVel.LorsaRio.Models.BusinessEntity.Policy.Vehicle
                {
                    UnitNumber = vehicle.UnitNumber, Year = vehicle.Year, Make = vehicle.Make, Model = vehicle.Model, Style = vehicle.Style,
                    VehicleIdentificationNumber = vehicle.Vin, IsSelfPropelled = false, Type = vehicle.Category ?? bundle.Policy.ProductCode
                });
            current.Coverages = vehicle.Coverages.Select(c => new CoreCoverage
            {
                CoverageCode = c.Code, CoverageName = store.CoverageOffers.FirstOrDefault(o => o.Key == c.Code)?.Name ?? c.Code, DeductibleAmount = c.Limit,
                UnitType = "Vehicle", UnitNumber = vehicle.UnitNumber, PrintDisplay = store.CoverageOffers.FirstOrDefault(o => o.Key == c.Code)?.Name ?? c.Code
            }).ToList();
            current.AdditionalInterests = vehicle.Interests.Select(i => new AdditionalInterestsInfo
            {
                AdditionalInterestNumber = i.Number, Type = i.Type, Name = i.Name, UnitType = "Vehicle", UnitNumber = vehicle.UnitNumber,
                Address = new HomeAddress { Address = i.Address, SecondaryAddress = i.Address2, City = i.City, State = i.State, ZipCode = i.Zip }
            }).ToList();
        }
        info.Drivers ??= new();
        info.Drivers.RemoveAll(d => bundle.Policy.Drivers.Any(b => b.UnitNumber == d.DriverNumber && b.Attributes.HasFlag(DriverAttributesFlag.Deleted)));
        info.Drivers.AddRange(Active(bundle.Policy.Drivers).Where(d => d.Attributes.HasFlag(DriverAttributesFlag.New)).Select(d => new Driver
        {
            DriverNumber = d.UnitNumber, FirstName = d.FirstName, MiddleName = d.MiddleName, LastName = d.LastName, BirthDate = d.BirthDate, Gender = d.Gender,
            MaritalStatus = d.MaritalStatus, Relationship = d.Relationship, DriverStatus = d.DriverStatus, DriverLicenseState = d.LicenseState, DriverLicenseNumber = d.LicenseNumber
        }));
        if (policy.Billing is { } billing)
        {
            billing.TotalPremiumAmount = (billing.TotalPremiumAmount ?? 0) + change;
            billing.RemainingBalanceAmount = (billing.RemainingBalanceAmount ?? 0) + change - amountPaid;
        }
        var latest = info.LatestEndorsementInformation ??= new LatestEndorsementInfo();
        (latest.EndorsementNumber, latest.EffectiveDate, latest.ProcessedDate, latest.TransactionCode, latest.Description) =
            ((latest.EndorsementNumber ?? 0) + 1, bundle.Policy.EffectiveDate, DateTime.Today, "EN", description);
        policy.EndorsementHistory.Add(new EndorsementHistoryRecord
        {
            Key = $"{bundle.Policy.QuoteNumber}-{latest.EndorsementNumber}", DateProcessed = DateTime.Today, DateEffective = bundle.Policy.EffectiveDate,
            ChangeInPremium = change, NewPremium = policy.Billing?.TotalPremiumAmount ?? 0, Description = description
        });
        bundle.Finished = true;
    }
}

/// <summary>A policy change: the policy's vehicles and drivers as the change leaves them (written as the client reads a bundle).</summary>
public class BundleRecord
{
    public string Key { get; set; }
    public Guid EventGroupKey { get; set; } = Guid.NewGuid();
    public string Schema { get; set; } = "Endorsement";
    public int Version { get; set; } = 1;
    public BundlePolicy Policy { get; set; }
    /// <summary>The rate rule over the policy the change was opened from.</summary>
    [JsonIgnore] public decimal OpenedRate { get; set; }
    [JsonIgnore] public bool Finished { get; set; }
    /// <summary>Underwriting answers by question key.</summary>
    [JsonIgnore] public Dictionary<string, string> Answers { get; } = new();
}

public class BundlePolicy
{
    public string PolicyNumber { get; set; }
    public int PolicyId { get; set; }
    public int QuoteNumber { get; set; }
    public int FirmId { get; set; }
    public DateTime EffectiveDate { get; set; }
    public DateTime ExpireDate { get; set; }
    public DateTime OriginalEffectiveDate { get; set; }
    public DateTime RatingDate { get; set; }
    public string GoverningState { get; set; }
    public string ProductCode { get; set; }
    public string ProductVersion { get; set; }
    public string PlanCode { get; set; }
    public List<BundleDriver> Drivers { get; set; } = new();
    public List<BundleVehicle> Vehicles { get; set; } = new();
}

public class BundleVehicle
{
    public string Key { get; set; }
    public string Make { get; set; }
    public string Model { get; set; }
    public string Style { get; set; }
    public int Year { get; set; }
    public int UnitNumber { get; set; }
    public string Category { get; set; }
    public string Description { get; set; }
    public List<BundleCoverage> Coverages { get; set; } = new();
    public VehicleAttributesFlag Attributes { get; set; }
    [JsonIgnore] public string Vin { get; set; }
    [JsonIgnore] public string OwnershipStatus { get; set; }
    [JsonIgnore] public string PrimaryUse { get; set; }
    [JsonIgnore] public VehicleHistoryFlags History { get; set; }
    [JsonIgnore] public int TitleDuration { get; set; }
    [JsonIgnore] public List<Interest> Interests { get; set; } = new();
}

public class BundleCoverage
{
    public string Code { get; set; }
    public string Limit { get; set; }
    public CoverageAttributesFlag Attributes { get; set; }
}

public class BundleDriver
{
    public string Key { get; set; }
    public DateTime Created { get; set; }
    public DateTime BirthDate { get; set; }
    public string FirstName { get; set; }
    public string MiddleName { get; set; }
    public string LastName { get; set; }
    public int UnitNumber { get; set; }
    public List<object> Incidents { get; set; } = new();
    public DriverAttributesFlag Attributes { get; set; }
    [JsonIgnore] public string Gender { get; set; }
    [JsonIgnore] public string MaritalStatus { get; set; }
    [JsonIgnore] public string Relationship { get; set; }
    [JsonIgnore] public string DriverStatus { get; set; }
    [JsonIgnore] public string LicenseNumber { get; set; }
    [JsonIgnore] public string LicenseState { get; set; }
}

/// <summary>A lienholder or other additional interest of a vehicle, numbered from 0 in the order added.</summary>
public class Interest
{
    public int Number { get; set; }
    public string Type { get; set; }
    public string Name { get; set; }
    public string Address { get; set; }
    public string Address2 { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string Zip { get; set; }
}

public class Question
{
    public string Key { get; set; }
    public string Name { get; set; }
    public int Ordinal { get; set; }
    public string Type { get; set; }
    public string UnitCode { get; set; }
    public int UnitNumber { get; set; }
    public string Text { get; set; }
    public string ToolTip { get; set; }
    public string Answer { get; set; }
    public List<AnswerChoice> AnswerOptions { get; set; }
    public QuestionAttributesFlag Attributes { get; set; }
    public List<Question> SubsequentQuestions { get; set; } = new();
}

public class QuestionTemplate
{
    public string Name { get; set; }
    public string UnitCode { get; set; }
    public string Text { get; set; }
    public List<AnswerChoice> AnswerOptions { get; set; } = new();
}

public class AnswerChoice
{
    public string Key { get; set; }
    public string Text { get; set; }
}

public class CoverageOffer
{
    public string Key { get; set; }
    public string Name { get; set; }
    public string Category { get; set; }
    public string RiskType { get; set; }
    public List<string> Limits { get; set; } = new();
}

public class Moratorium
{
    public string State { get; set; }
    public List<string> ZipCodes { get; set; } = new();
}

public class EndorsementHistoryRecord
{
    public string Key { get; set; }
    public DateTime DateProcessed { get; set; }
    public DateTime DateEffective { get; set; }
    public decimal ChangeInPremium { get; set; }
    public decimal NewPremium { get; set; }
    public string Description { get; set; }
}

// The request bodies as the client writes them, where the library's request types cannot be read back
// (private setters, several constructors).
public record LicenseBody(string Number, string State);
public record DriverChange(string BundleKey, string FirstName, string MiddleName, string LastName, DateTime BirthDate, string Gender,
    string MaritalStatus, string DriverStatus, string Relationship, LicenseBody DriverLicense);
public record VinBody(string Manufacturer, string Descriptor, string Identifier)
{
    public override string ToString() => Manufacturer + Descriptor + Identifier;
}
public record VehicleChange(string BundleKey, int Year, string Make, string Model, string Style, string Category, string Description,
    string OwnershipStatus, string PrimaryUse, VinBody VehicleIdentificationNumber);
public record AnswerBody(string Key, string Answer);
public record QuestionSync(string BundleKey, List<AnswerBody> Answers);
public record CoverageBody(string Name, string Limit, int VehicleKey, EndorsementCoverageAction Action);
public record CoverageChange(string BundleKey, List<CoverageBody> Coverages);
public record BundleBody(string BundleKey);
public record FinishBody(string BundleKey, bool IsCommit, decimal AmountPaid);
