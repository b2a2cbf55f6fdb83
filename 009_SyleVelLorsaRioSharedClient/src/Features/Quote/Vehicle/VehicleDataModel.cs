/*
 * Holds one quote vehicle as a validatable model and converts it to and from QuoteVehicle. Each
 * setter stores its value with SetProperty and calls ValidateProperty only when that returns true.
 * Attributes add the rules: standard Required and Range checks, plus conditional ones keyed on a
 * QuoteContext entry or on IsVinEntry. FromBusinessEntity flattens the QuoteVehicle's nested
 * GaragingAddress into six garaging properties, ToBusinessEntity nests them again, and CopyAddress
 * refills the same six from a DriverDataModel's mailing fields. IsVinEntry stays in this model and
 * is mapped in neither direction.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Nada;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.VehicleHistory;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Models;
using SyleVel.LorsaRio.Shared.Client.Features.Quote.Driver;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Shared.Client.Features.Quote.Vehicle;

public class VehicleDataModel : ValidatableObject
    , IFromBusinessEntity<QuoteVehicle, VehicleDataModel>,
    IToBusinessEntity<QuoteVehicle>
{
    /// <summary>
    /// Backing fields for the properties below. The nullable year and slides can tell an unset
    /// value from zero, while every other int starts at 0 and every bool at false.
    /// </summary>
    private int? year;
    private string type;
    private string make;
    private string model;
    private int? slides;
    private string style;
    private string vin;
    /// <summary>
    /// Only this model uses isVinEntry. FromBusinessEntity never sets it and ToBusinessEntity never
    /// sends it, so a model built from a QuoteVehicle starts with it false.
    /// </summary>
    private bool isVinEntry;
    private string garagingAddress;
    private string secondaryGaragingAddress;
    private string garagingCity;
    private string garagingCounty;
    private string garagingState;
    private string garagingZipCode;
    private bool isTitledLLC;
    private string ownershipStatus;
    private string annualUsage;
    private string makeDescription;
    private string makeDescriptionManual;
    private string modelManual;
    private string primaryUse;
    private bool isNotFound;
    private string rvLength;
    private double averageValue;
    private string antiTheft;
    private int originalCostNew;
    /// <summary>
    /// The two object-valued fields, this one and vehicleHistoryModel, are assigned directly in
    /// both mapping methods with no conversion, unlike the garaging address, which is split and
    /// rebuilt.
    /// </summary>
    private VehicleDataServicesInfo vehicleDataServicesInfo;
    private bool isLicensedAndEasilyMoved;
    private bool isUnrepairedRVDamage;
    private bool rvSafety;
    private bool rvFullTimer;
    private bool origOwner;
    private int id;
    private int vehicleValue;
    private VehicleHistoryModel vehicleHistoryModel;
    private string category;
    private int principalAssignedDriverId;
    private bool hasAirbags;
    private bool hasAntiLockBrakes;
    private bool hasDaytimeLights;
    private string passiveRestraint;

    /// <summary>
    /// Year carries two conditional rules. One is keyed on the QuoteContext entry QuoteType:RV, the
    /// other on IsVinEntry with the value false. On the way out, ToBusinessEntity sends a null Year
    /// as 0.
    /// </summary>
    [RequiredForContext("QuoteContext", new[] { "QuoteType:RV" }, ErrorMessage = "*is required")]
    [RequiredIf(nameof(IsVinEntry), false, ErrorMessage = "*is required")]
    public int? Year
    {
        get { return year; }
        set
        {
            // ValidateProperty runs only when SetProperty returns true. Every setter in this class
            // repeats this two-call pattern, so a new property needs both calls to behave like the
            // rest.
            if (this.SetProperty(ref year, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// Type has only the RV-context rule and, unlike Year, Make, Model and Style, no rule keyed on
    /// IsVinEntry.
    /// </summary>
    [RequiredForContext("QuoteContext", new[] { "QuoteType:RV" }, ErrorMessage = "*is required")]
    public string Type
    {
        get { return type; }
        set
        {
            if (this.SetProperty(ref type, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// Optional when vin entry chosen
    /// </summary>
    [RequiredForContext("QuoteContext", new[] { "QuoteType:RV" }, ErrorMessage = "*is required")]
    [RequiredIf(nameof(IsVinEntry), false, ErrorMessage = "*is required")]
    public string Make
    {
        // Make, Model and Style each carry the same pair of rules as Year: the RV-context rule and
        // the IsVinEntry-false rule.
        get { return make; }
        set
        {
            if (this.SetProperty(ref make, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// Optional when vin entry chosen
    /// </summary>
    [RequiredForContext("QuoteContext", new[] { "QuoteType:RV" }, ErrorMessage = "*is required")]
    [RequiredIf(nameof(IsVinEntry), false, ErrorMessage = "*is required")]
    public string Model
    {
        get { return model; }
        set
        {
            if (this.SetProperty(ref model, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// Optional
    /// </summary>
    [RequiredForContext("QuoteContext", new[] { "QuoteType:RV" }, ErrorMessage = "*is required")]
    public int? Slides
    {
        // Slides is nullable like Year, but ToBusinessEntity passes it on with no default, so null
        // stays null in the QuoteVehicle.
        get { return slides; }
        set
        {
            if (this.SetProperty(ref slides, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// Optional when vin entry chosen
    /// </summary>
    [RequiredForContext("QuoteContext", new[] { "QuoteType:RV" }, ErrorMessage = "*is required")]
    [RequiredIf(nameof(IsVinEntry), false, ErrorMessage = "*is required")]
    public string Style
    {
        get { return style; }
        set
        {
            if (this.SetProperty(ref style, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// Optional when known vehicle is selected
    /// </summary>
    [RequiredIf(nameof(IsVinEntry), true, ErrorMessage = "*is required")]
    public string VIN
    {
        // VIN's only rule is keyed on IsVinEntry with true, the opposite value from the one given
        // on Year, Make, Model and Style.
        get { return vin; }
        set
        {
            if (this.SetProperty(ref vin, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// Optional
    /// </summary>
    public bool IsVinEntry
    {
        // Setting IsVinEntry calls no other property's setter, even though the rules on Year,
        // Make, Model, Style and VIN name it.
        get { return isVinEntry; }
        set
        {
            if (this.SetProperty(ref isVinEntry, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// this is the same value as the household's garaging address until the user
    /// changes it on the vehicle page.
    /// </summary>
    [Required(ErrorMessage = " *is required")]
    public string GaragingAddress
    {
        // This Required uses the default AllowEmptyStrings of false, so null, "" and
        // whitespace-only values all fail. The same holds for GaragingCity, GaragingState,
        // GaragingZipCode and OwnershipStatus.
        get { return garagingAddress; }
        set
        {
            if (this.SetProperty(ref garagingAddress, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// this is the same value as the household's secondary garaging address until the user
    /// changes it on the vehicle page.
    /// </summary>
    public string SecondaryGaragingAddress
    {
        // SecondaryGaragingAddress and GaragingCounty carry no validation attribute, so null or
        // empty values are accepted. Both mapping methods and CopyAddress still carry them along
        // with the other four garaging fields.
        get { return secondaryGaragingAddress; }
        set
        {
            if (this.SetProperty(ref secondaryGaragingAddress, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// this is the same value as the household's garaging city until the user
    /// changes it on the vehicle page.
    /// </summary>
    [Required(ErrorMessage = " *is required")]
    public string GaragingCity
    {
        get { return garagingCity; }
        set
        {
            if (this.SetProperty(ref garagingCity, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// this is the same value as the household's garaging county until the user
    /// changes it on the vehicle page
    /// </summary>
    public string GaragingCounty
    {
        get { return garagingCounty; }
        set
        {
            if (this.SetProperty(ref garagingCounty, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// this is the same value as the household's garaging state until the user
    /// changes it on the vehicle page.
    /// </summary>
    [Required(ErrorMessage = " *is required")]
    public string GaragingState
    {
        get { return garagingState; }
        set
        {
            if (this.SetProperty(ref garagingState, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// this is the same value as the household's garaging zip code until the user
    /// changes it on the vehicle page
    /// </summary>
    [Required(ErrorMessage = " *is required")]
    public string GaragingZipCode
    {
        get { return garagingZipCode; }
        set
        {
            if (this.SetProperty(ref garagingZipCode, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public bool IsTitledToLLC
    {
        get { return isTitledLLC; }
        set
        {
            if (this.SetProperty(ref isTitledLLC, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    [Required(ErrorMessage = "*is required")]
    public string OwnershipStatus
    {
        get { return ownershipStatus; }
        set
        {
            if (this.SetProperty(ref ownershipStatus, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// Valid values for this field are Pleasure, Business, Pleasure-Good Neighbor, PPI Emp 1 Way < 9 Mi, PPI Emo 1 Way 10-14, PPI Emp 1 Way 15+ ; This field maps to BI/PD Radius of Travel.
    /// </summary>
    [RequiredForContext("QuoteContext", new[] { "QuoteType:RV" }, ErrorMessage = "*is required")]
    public string AnnualUsage
    {
        get { return annualUsage; }
        set
        {
            if (this.SetProperty(ref annualUsage, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// MakeDescription has no rule, while MakeDescriptionManual and ModelManual carry the
    /// RV-context rule. All three are mapped separately in both directions.
    /// </summary>
    public string MakeDescription
    {
        get { return makeDescription; }
        set
        {
            if (this.SetProperty(ref makeDescription, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    [RequiredForContext("QuoteContext", new[] { "QuoteType:RV" }, ErrorMessage = "*is required")]
    public string MakeDescriptionManual
    {
        get { return makeDescriptionManual; }
        set
        {
            if (this.SetProperty(ref makeDescriptionManual, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    [RequiredForContext("QuoteContext", new[] { "QuoteType:RV" }, ErrorMessage = "*is required")]
    public string ModelManual
    {
        get { return modelManual; }
        set
        {
            if (this.SetProperty(ref modelManual, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// Valid values for this field are: 
    ///     Pleasure: The primary use of the vehicle is for pleasure only.
    ///     PPI Emp 1 Way < 9 Mi: The primary use of the vehicle is to drive to and from one's primary employment location
    ///         less than or equal to 9 miles from the vehicle's primary garaging location.
    ///     PPI Emp 1 Way 10-14: The primary use of the vehicle is to drive to and from one's primary employment location
    ///         less than or equal to 10 and no more than 14 miles from the vehicle's primary garaging location.
    ///     PPI Emp 1 Way 15+: The primary use of the vehicle is to drive to and from one's primary employment location
    ///         equal to or more the 15 miles from the vehicle's primary garaging location.
    /// </summary>
    [RequiredForContext("QuoteContext", new[] { "QuoteType:RV" }, ErrorMessage = "*is required")]
    public string PrimaryUse
    {
        get { return primaryUse; }
        set
        {
            if (this.SetProperty(ref primaryUse, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// IsNotFound is a plain bool with no rule, copied in both directions.
    /// </summary>
    public bool IsNotFound
    {
        get { return isNotFound; }
        set
        {
            if (this.SetProperty(ref isNotFound, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    [RequiredForContext("QuoteContext", new[] { "QuoteType:RV" }, ErrorMessage = "*is required")]
    public string RVLength
    {
        get { return rvLength; }
        set
        {
            if (this.SetProperty(ref rvLength, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// AverageValue is a double with no range rule, unlike the int VehicleValue below.
    /// </summary>
    public double AverageValue
    {
        get { return averageValue; }
        set
        {
            if (this.SetProperty(ref averageValue, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public string AntiTheft
    {
        get { return antiTheft; }
        set
        {
            if (this.SetProperty(ref antiTheft, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// OriginalCostNew is an int with no rule and starts at 0, so a model where it was never set
    /// sends 0.
    /// </summary>
    public int OriginalCostNew
    {
        get { return originalCostNew; }
        set
        {
            if (this.SetProperty(ref originalCostNew, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public VehicleDataServicesInfo VehicleDataServicesInfo
    {
        get { return vehicleDataServicesInfo; }
        set
        {
            if (this.SetProperty(ref vehicleDataServicesInfo, value))
            {
                base.ValidateProperty(value);
            }
        }
    }

    /// <summary>
    /// IsLicensedAndEasilyMoved through OrigOwner are plain bools with no rule. They start false,
    /// so in this model an unset flag cannot be told apart from a false answer.
    /// </summary>
    public bool IsLicensedAndEasilyMoved
    {
        get { return isLicensedAndEasilyMoved; }
        set
        {
            if (this.SetProperty(ref isLicensedAndEasilyMoved, value))
            {
                base.ValidateProperty(value);
            }
        }
    }

    public bool IsUnrepairedRVDamage
    {
        get { return isUnrepairedRVDamage; }
        set
        {
            if (this.SetProperty(ref isUnrepairedRVDamage, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public bool RVSafety
    {
        get { return rvSafety; }
        set
        {
            if (this.SetProperty(ref rvSafety, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public bool RVFullTimer
    {
        get { return rvFullTimer; }
        set
        {
            if (this.SetProperty(ref rvFullTimer, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public bool OrigOwner
    {
        get { return origOwner; }
        set
        {
            if (this.SetProperty(ref origOwner, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// Id has no rule and defaults to 0. Both mapping methods pass it through, so a model made with
    /// new keeps Id 0 until something sets it.
    /// </summary>
    public int Id
    {
        get { return id; }
        set
        {
            if (this.SetProperty(ref id, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// Range(1, int.MaxValue) rejects zero and negatives. For example, 0 and -5 fail, while 1 and
    /// 25000 pass. A newly constructed model therefore fails this rule with its default 0 until a
    /// value of at least 1 is assigned.
    /// </summary>
    [Range(1, int.MaxValue, ErrorMessage = "*is required")]
    public int VehicleValue
    {
        get { return vehicleValue; }
        set
        {
            if (this.SetProperty(ref vehicleValue, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public VehicleHistoryModel VehicleHistoryModel
    {
        get { return vehicleHistoryModel; }
        set
        {
            if (this.SetProperty(ref vehicleHistoryModel, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public string Category
    {
        get { return category; }
        set
        {
            if (this.SetProperty(ref category, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// PrincipalAssignedDriverId is an int with no rule. It defaults to 0 and is copied in both
    /// directions.
    /// </summary>
    public int PrincipalAssignedDriverId
    {
        get { return principalAssignedDriverId; }
        set
        {
            if (this.SetProperty(ref principalAssignedDriverId, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// The three safety-feature bools map both ways. Both mapping methods list HasDaytimeLights
    /// before HasAntiLockBrakes, which only changes the order in which their setters run.
    /// </summary>
    public bool HasAirbags
    {
        get { return hasAirbags; }
        set
        {
            if (this.SetProperty(ref hasAirbags, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public bool HasAntiLockBrakes
    {
        get { return hasAntiLockBrakes; }
        set
        {
            if (this.SetProperty(ref hasAntiLockBrakes, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    public bool HasDaytimeLights
    {
        get { return hasDaytimeLights; }
        set
        {
            if (this.SetProperty(ref hasDaytimeLights, value))
            {
                base.ValidateProperty(value);
            }
        }
    }
    /// <summary>
    /// PassiveRestraint is a string with no rule, copied in both directions.
    /// </summary>
    public string PassiveRestraint
    {
        get { return passiveRestraint; }
        set
        {
            if (this.SetProperty(ref passiveRestraint, value))
            {
                base.ValidateProperty(value);
            }
        }
    }

    /// <summary>
    /// Builds the model field by field through the setters, so ValidateProperty can fire while
    /// later fields are still unset. A null businessEntity, or one whose GaragingAddress is null,
    /// throws NullReferenceException. The nested garaging address is flattened into six separate
    /// properties, and IsVinEntry is never assigned, so it stays false.
    /// </summary>
    public static VehicleDataModel FromBusinessEntity(QuoteVehicle businessEntity)
    {
        return new VehicleDataModel
        {
            Year = businessEntity.Year,
            Make = businessEntity.Make,
            Model = businessEntity.Model,
            Type = businessEntity.Type,
            Slides = businessEntity.Slides,
            Style = businessEntity.Style,
            VIN = businessEntity.VIN,
            GaragingAddress = businessEntity.GaragingAddress.Address,
            SecondaryGaragingAddress = businessEntity.GaragingAddress.SecondaryAddress,
            GaragingCity = businessEntity.GaragingAddress.City,
            GaragingState = businessEntity.GaragingAddress.State,
            GaragingZipCode = businessEntity.GaragingAddress.ZipCode,
            GaragingCounty = businessEntity.GaragingAddress.County,
            IsTitledToLLC = businessEntity.IsTitledToLLC,
            IsNotFound = businessEntity.IsNotFound,
            AntiTheft = businessEntity.AntiTheft,
            AverageValue = businessEntity.AverageValue,
            AnnualUsage = businessEntity.AnnualUsage,
            OwnershipStatus = businessEntity.OwnershipStatus,
            PrimaryUse = businessEntity.PrimaryUse,
            RVLength = businessEntity.RVLength,
            MakeDescriptionManual = businessEntity.MakeDescriptionManual,
            MakeDescription = businessEntity.MakeDescription,
            ModelManual = businessEntity.ModelManual,
            OriginalCostNew = businessEntity.OriginalCostNew,
            VehicleDataServicesInfo = businessEntity.VehicleDataServicesInfo,
            IsUnrepairedRVDamage = businessEntity.IsUnrepairedRVDamage,
            IsLicensedAndEasilyMoved = businessEntity.IsLicensedAndEasilyMoved,
            RVSafety = businessEntity.RVSafety,
            RVFullTimer = businessEntity.RVFullTimer,
            OrigOwner = businessEntity.OrigOwner,
            Id = businessEntity.Id,
            VehicleValue = businessEntity.VehicleValue,
            VehicleHistoryModel = businessEntity.VehicleHistoryModel,
            Category = businessEntity.Category,
            PrincipalAssignedDriverId = businessEntity.PrincipalAssignedDriverId,
            HasAirbags = businessEntity.HasAirbags,
            HasDaytimeLights = businessEntity.HasDaytimeLights,
            HasAntiLockBrakes = businessEntity.HasAntiLockBrakes,
            PassiveRestraint = businessEntity.PassiveRestraint
        };
    }

    /// <summary>
    /// Returns a new QuoteVehicle with a fresh GaragingAddress rebuilt from the six flat garaging
    /// properties. A null Year becomes 0, and a set Year passes through unchanged. GaragingZipCode
    /// is written twice, to the top-level ZipCode and to GaragingAddress.ZipCode, so both hold the
    /// same value. No validation result is checked before converting.
    /// </summary>
    public QuoteVehicle ToBusinessEntity()
    {
        return new QuoteVehicle
        {
            Year = Year ?? 0,
            Make = Make,
            Model = Model,
            Type = Type,
            Slides = Slides,
            Style = Style,
            VIN = VIN,
            ZipCode = GaragingZipCode,
            GaragingAddress = new GaragingAddress
            {
                Address = GaragingAddress,
                SecondaryAddress = SecondaryGaragingAddress,
                City = GaragingCity,
                State = GaragingState,
                ZipCode = GaragingZipCode,
                County = GaragingCounty
            },
            IsTitledToLLC = IsTitledToLLC,
            IsNotFound = IsNotFound,
            AntiTheft = AntiTheft,
            AverageValue = AverageValue,
            AnnualUsage = AnnualUsage,
            OwnershipStatus = OwnershipStatus,
            PrimaryUse = PrimaryUse,
            RVLength = RVLength,
            MakeDescriptionManual = MakeDescriptionManual,
            MakeDescription = MakeDescription,
            ModelManual = ModelManual,
            OriginalCostNew = OriginalCostNew,
            VehicleDataServicesInfo = VehicleDataServicesInfo,
            IsLicensedAndEasilyMoved = IsLicensedAndEasilyMoved,
            IsUnrepairedRVDamage = IsUnrepairedRVDamage,
            RVSafety = RVSafety,
            RVFullTimer = RVFullTimer,
            OrigOwner = OrigOwner,
            Id = Id,
            VehicleValue = VehicleValue,
            VehicleHistoryModel = VehicleHistoryModel,
            Category = Category,
            PrincipalAssignedDriverId = PrincipalAssignedDriverId,
            HasAirbags = HasAirbags,
            HasDaytimeLights = HasDaytimeLights,
            HasAntiLockBrakes = HasAntiLockBrakes,
            PassiveRestraint = PassiveRestraint
        };
    }

    /// <summary>
    /// Overwrites all six garaging properties with the driver's mailing values through the normal
    /// setters, so each change can revalidate. The driver is only read. A null driver throws
    /// NullReferenceException on the first assignment, before any field changes. Null mailing
    /// values copy across as null, which then fails the Required rules on address, city, state and
    /// zip.
    /// </summary>
    public void CopyAddress(DriverDataModel driver)
    {
        GaragingAddress = driver.MailingAddress;
        SecondaryGaragingAddress = driver.SecondaryMailingAddress;
        GaragingCity = driver.MailingCity;
        GaragingState = driver.MailingState;
        GaragingZipCode = driver.MailingZipCode;
        // County is copied last and carries no rule, so a null mailing county is accepted as it
        // stands.
        GaragingCounty = driver.MailingCounty;
    }
}
