/*
 * Holds the state of a multi-page add-vehicle form and checks each field as it is assigned. Every
 * property except VehicleKey stores its value through the inherited SetProperty and calls
 * ValidateProperty only when SetProperty returns true, so assigning a value the field already
 * holds runs no validation. Page records the current step. Most required-field rules are
 * RequiredIf attributes that name Page as the dependent property and one page value (AddVehicle,
 * VehicleHistory or GaragingAddress) as the target. Lienholder details and a list of lienholder
 * (Value, Model) pairs sit beside the vehicle data on the same object.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Resources;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements
{
    /// <summary>
    /// SetProperty, ValidateProperty and the validation machinery come from ValidatableObject; this
    /// class itself declares only fields, properties and the attributes attached to them.
    /// </summary>
    public class AddVehicleRequestModel : ValidatableObject
    {
        /// <summary>
        /// Starts at the default value of the CurrentPage enum until a page is assigned. Every
        /// RequiredIf rule below reads this value through Page.
        /// </summary>
        private AddVehicleViewModel.CurrentPage _Page;
        private string _Vin;
        private string _VehicleClass;
        private string _VehicleType;
        private string _VehicleMake;
        private string _VehicleModel;
        private string _VehicleStyle;
        /// <summary>
        /// Nullable, so a year that was never entered is null rather than 0.
        /// </summary>
        private int? _VehicleYear;
        private string _PrincipalDriver;
        private string _PrimaryUse;
        private string _TitleStatus;
        private string _FuelType;
        /// <summary>
        /// These eight backing fields are public, so code that writes them directly bypasses
        /// SetProperty and ValidateProperty; only assignments through the matching properties run
        /// validation.
        /// </summary>
        public string _antiTheft;
        public string _slides;
        public string _bodyStyle;
        public string _rvLength;
        public bool _rvSafetyCourse;
        public bool _isMakingPayments;
        public string _originalOwner;
        public string _ownershipStatus;
        private string _LienholderSearchText;
        private string _LienholderName;
        private string _LienHolderType;
        private string _LienholderAddress;
        private string _LienholderAptNumber;
        private string _LienholderCity;
        private string _LienholderState;
        private string _LienholderZip;
        private bool _lockFields;
        /// <summary>
        /// Plain int, so an untouched title length is 0, not null.
        /// </summary>
        private int _titleLength;
        private bool _HasSalvageTitle;
        private bool _HasHadAccident;
        private bool _isGaragingAddressVerified;
        private bool _hasAntiLockBrakes;
        private string _county;
        private bool _hasReplacementProtection;
        /// <summary>
        /// A plain auto-property: setting it calls neither SetProperty nor ValidateProperty, unlike
        /// every other property in this class.
        /// </summary>
        public int VehicleKey { get; set; }

        public AddVehicleViewModel.CurrentPage Page
        {
            get => _Page;
            // Only Page's own value is validated here. Properties whose RequiredIf rules name Page
            // are not re-validated by this setter when the page changes.
            set { if (SetProperty(ref _Page, value)) ValidateProperty(value); }
        }

        /// <summary>
        /// Three rules stack on Vin: RequiredIf tied to the AddVehicle page, MinLength of 17 and
        /// DuplicateValue given the member name ExternalListProvider. The standard MinLength
        /// attribute lets null pass and sets no maximum, so a 16-character value fails while a 17-
        /// or 20-character value passes; whether the value is present at all is left to RequiredIf.
        /// </summary>
        [RequiredIf(
            dependentProperty: nameof(Page),
            targetProperty: AddVehicleViewModel.CurrentPage.AddVehicle,
            ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_VinRequired),
            ErrorMessageResourceType = typeof(Strings))]
        [MinLength(17, ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_VinMinLength), ErrorMessageResourceType = typeof(Strings))]
        [DuplicateValue(nameof(ExternalListProvider))]
        public string Vin { get => _Vin; set { if (SetProperty(ref _Vin, value)) ValidateProperty(value); } }
        /// <summary>
        /// Has no validation attribute, though its setter still calls ValidateProperty after a
        /// change.
        /// </summary>
        public string VehicleClass { get => _VehicleClass; set { if (SetProperty(ref _VehicleClass, value)) ValidateProperty(value); } }

        /// <summary>
        /// VehicleType, VehicleMake, VehicleModel and VehicleStyle share the same pattern: each has
        /// a RequiredIf rule tied to the AddVehicle page, with its own error resource.
        /// </summary>
        [RequiredIf(
            dependentProperty: nameof(Page),
            targetProperty: AddVehicleViewModel.CurrentPage.AddVehicle,
            ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_VehicleTypeRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public string VehicleType { get => _VehicleType; set { if (SetProperty(ref _VehicleType, value)) ValidateProperty(value); } }

        [RequiredIf(
            dependentProperty: nameof(Page),
            targetProperty: AddVehicleViewModel.CurrentPage.AddVehicle,
            ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_VehicleMakeRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public string VehicleMake { get => _VehicleMake; set { if (SetProperty(ref _VehicleMake, value)) ValidateProperty(value); } }

        [RequiredIf(
            dependentProperty: nameof(Page),
            targetProperty: AddVehicleViewModel.CurrentPage.AddVehicle,
            ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_VehicleModelRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public string VehicleModel { get => _VehicleModel; set { if (SetProperty(ref _VehicleModel, value)) ValidateProperty(value); } }

        [RequiredIf(
            dependentProperty: nameof(Page),
            targetProperty: AddVehicleViewModel.CurrentPage.AddVehicle,
            ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_VehicleStyleRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public string VehicleStyle { get => _VehicleStyle; set { if (SetProperty(ref _VehicleStyle, value)) ValidateProperty(value); } }

        /// <summary>
        /// Because the type is int?, null is the unset state this rule checks against.
        /// </summary>
        [RequiredIf(
            dependentProperty: nameof(Page),
            targetProperty: AddVehicleViewModel.CurrentPage.AddVehicle,
            ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_VehicleYearRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public int? VehicleYear { get => _VehicleYear; set { if (SetProperty(ref _VehicleYear, value)) ValidateProperty(value); } }

        /// <summary>
        /// PrincipalDriver, TitleStatus and FuelType have no validation attributes.
        /// </summary>
        public string PrincipalDriver { get => _PrincipalDriver; set { if (SetProperty(ref _PrincipalDriver, value)) ValidateProperty(value); } }

        [RequiredIf(
           dependentProperty: nameof(Page),
           targetProperty: AddVehicleViewModel.CurrentPage.AddVehicle,
           ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_PrimaryUseRequired),
           ErrorMessageResourceType = typeof(Strings))]
        public string PrimaryUse { get => _PrimaryUse; set { if (SetProperty(ref _PrimaryUse, value)) ValidateProperty(value); } }

        public string TitleStatus { get => _TitleStatus; set { if (SetProperty(ref _TitleStatus, value)) ValidateProperty(value); } }
        public string FuelType { get => _FuelType; set { if (SetProperty(ref _FuelType, value)) ValidateProperty(value); } }

        /// <summary>
        /// AntiTheft has a RequiredIf rule tied to the AddVehicle page. The other RV-related
        /// properties that follow have none.
        /// </summary>
        [RequiredIf(
          dependentProperty: nameof(Page),
          targetProperty: AddVehicleViewModel.CurrentPage.AddVehicle,
          ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_AntiTheftRequired),
          ErrorMessageResourceType = typeof(Strings))]
        public string AntiTheft { get => _antiTheft; set { if (SetProperty(ref _antiTheft, value)) ValidateProperty(value); } }
        public string Slides { get => _slides; set { if (SetProperty(ref _slides, value)) ValidateProperty(value); } }
        public string BodyStyle { get => _bodyStyle; set { if (SetProperty(ref _bodyStyle, value)) ValidateProperty(value); } }
        public string RvLength { get => _rvLength; set { if (SetProperty(ref _rvLength, value)) ValidateProperty(value); } }
        public bool RvSafetyCourse { get => _rvSafetyCourse; set { if (SetProperty(ref _rvSafetyCourse, value)) ValidateProperty(value); } }

        /// <summary>
        /// A non-nullable bool holds false before any assignment, so the value this rule checks for
        /// an untouched field is false, not null.
        /// </summary>
        [RequiredIf(
            dependentProperty: nameof(Page),
            targetProperty: AddVehicleViewModel.CurrentPage.AddVehicle,
            ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_IsMakingPaymentsRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public bool IsMakingPayments { get => _isMakingPayments; set { if (SetProperty(ref _isMakingPayments, value)) ValidateProperty(value); } }
        public string OriginalOwner { get => _originalOwner; set { if (SetProperty(ref _originalOwner, value)) ValidateProperty(value); } }

        /// <summary>
        /// OwnershipStatus is the last AddVehicle-page rule. The lienholder properties that follow
        /// have no attributes at all.
        /// </summary>
        [RequiredIf(
            dependentProperty: nameof(Page),
            targetProperty: AddVehicleViewModel.CurrentPage.AddVehicle,
            ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_OwnershipStatusRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public string OwnershipStatus { get => _ownershipStatus; set { if (SetProperty(ref _ownershipStatus, value)) ValidateProperty(value); } }
        public string LienholderSearchText { get => _LienholderSearchText; set { if (SetProperty(ref _LienholderSearchText, value)) ValidateProperty(value); } }
        public string LienholderName { get => _LienholderName; set { if (SetProperty(ref _LienholderName, value)) ValidateProperty(value); } }
        public string LienHolderType { get => _LienHolderType; set { if (SetProperty(ref _LienHolderType, value)) ValidateProperty(value); } }
        public string LienholderAddress { get => _LienholderAddress; set { if (SetProperty(ref _LienholderAddress, value)) ValidateProperty(value); } }
        public string LienholderAptNumber { get => _LienholderAptNumber; set { if (SetProperty(ref _LienholderAptNumber, value)) ValidateProperty(value); } }
        public string LienholderCity { get => _LienholderCity; set { if (SetProperty(ref _LienholderCity, value)) ValidateProperty(value); } }
        public string LienholderState { get => _LienholderState; set { if (SetProperty(ref _LienholderState, value)) ValidateProperty(value); } }
        public string LienholderZip { get => _LienholderZip; set { if (SetProperty(ref _LienholderZip, value)) ValidateProperty(value); } }
        /// <summary>
        /// The backing field starts as an empty collection, so this property is non-null unless
        /// null is assigned. Only replacing the whole collection goes through SetProperty; adding
        /// or removing items on the existing instance never reaches this setter, so no validation
        /// runs for those changes.
        /// </summary>
        public Collection<(string Value, NameAddressInfo Model)> Lienholders { get => _Lienholders; set { if (SetProperty(ref _Lienholders, value)) ValidateProperty(value); } }

        /// <summary>
        /// Has no validation attribute; its setter still calls ValidateProperty after a change.
        /// </summary>
        public bool LockFields { get => _lockFields; set { if (SetProperty(ref _lockFields, value)) ValidateProperty(value); } }

        /// <summary>
        /// TitleLength, HasSalvageTitle and HasHadAccident are the rules tied to the VehicleHistory
        /// page. Each is a non-nullable value type, so each holds 0 or false before it is set.
        /// </summary>
        [RequiredIf(
           dependentProperty: nameof(Page),
           targetProperty: AddVehicleViewModel.CurrentPage.VehicleHistory,
           ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_OwnershipTermRequired),
           ErrorMessageResourceType = typeof(Strings))]
        public int TitleLength { get => _titleLength; set { if (SetProperty(ref _titleLength, value)) ValidateProperty(value); } }

        [RequiredIf(
           dependentProperty: nameof(Page),
           targetProperty: AddVehicleViewModel.CurrentPage.VehicleHistory,
           ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_HasSalvageTitleRequired),
           ErrorMessageResourceType = typeof(Strings))]
        public bool HasSalvageTitle { get => _HasSalvageTitle; set { if (SetProperty(ref _HasSalvageTitle, value)) ValidateProperty(value); } }

        [RequiredIf(
           dependentProperty: nameof(Page),
           targetProperty: AddVehicleViewModel.CurrentPage.VehicleHistory,
           ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_HasHadAccidentRequired),
           ErrorMessageResourceType = typeof(Strings))]
        public bool HasHadAccident { get => _HasHadAccident; set { if (SetProperty(ref _HasHadAccident, value)) ValidateProperty(value); } }
        /// <summary>
        /// Declared below the property that uses it, but field initializers run when the object is
        /// constructed, before any property access, so the list exists from the start.
        /// </summary>
        private Collection<(string Value, NameAddressInfo Model)> _Lienholders = new Collection<(string Value, NameAddressInfo Model)>();

        /// <summary>
        /// The only rule tied to the GaragingAddress page. As a bool, the value starts as false.
        /// </summary>
        [RequiredIf(
          dependentProperty: nameof(Page),
          targetProperty: AddVehicleViewModel.CurrentPage.GaragingAddress,
          ErrorMessageResourceName = nameof(Strings.Validation_AddVehicleRequestModel_IsGaragingAddressVerifiedRequired),
          ErrorMessageResourceType = typeof(Strings))]
        public bool IsGaragingAddressVerified { get => _isGaragingAddressVerified; set { if (SetProperty(ref _isGaragingAddressVerified, value)) ValidateProperty(value); } }
        /// <summary>
        /// HasAntiLockBrakes, County and HasReplacementProtection have no validation attributes,
        /// but their setters still validate after each change.
        /// </summary>
        public bool HasAntiLockBrakes { get => _hasAntiLockBrakes; set { if (SetProperty(ref _hasAntiLockBrakes, value)) ValidateProperty(value); } }
        public string County { get => _county; set { if (SetProperty(ref _county, value)) ValidateProperty(value); } }
        public bool HasReplacementProtection { get => _hasReplacementProtection; set { if (SetProperty(ref _hasReplacementProtection, value)) ValidateProperty(value); } }
    }
}
