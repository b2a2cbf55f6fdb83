/*
 * Bit flags that choose which common lookup lists to fetch, one bit per list, so one value can
 * request several lists at once; the Description on some members gives a key text that differs
 * from the member name.
 */
using System.ComponentModel;

namespace SyleVel.LorsaRio.Models.Enums;

[Flags]
public enum CommonLookupOption
{
    /// <summary>
    /// There is no None member, so a value of zero selects no list; DriverStatus | MaritalStatus
    /// gives 0x3.
    /// </summary>
    [Description("Driver_Status")]DriverStatus = 0x00000001,
    [Description("Marital_Status")]MaritalStatus = 0x00000002,
    RelationshipStatus = 0x00000004,
    State = 0x00000008,
    DiscountOption = 0x00000010,
    Incident = 0x00000020,
    Violation = 0x00000040,
    [Description("category")]VehicleCategory = 0x00000080,
    VehicleMake = 0x00000100,
    VehicleModel = 0x00000200,
    [Description("AdditionalInterestType")]LienHolderType = 0x00000400,
    [Description("primary_use")]PrimaryUsage = 0x00000800,
    UnderwritingQuestions = 0x00001000,
    [Description("Sex")]Gender = 0x00002000,
    [Description("Classes")] VehicleClass = 0x00004000,
    VehicleStyle = 0x00008000,
    [Description("ddlLicenseStatus")]DriverLicenseStatus = 0x00010000,
    [Description("assignment")]DriverAssignment = 0x00020000,
    [Description("types")]VehicleType = 0x00040000,
    OwnershipType = 0x00080000,
    [Description("polk/vin/lookup")]VinAuto = 0x00100000,
	TextingCampaign = 0x00200000,
    PaymentPlans = 0x00400000,
    AvailableTermLengths = 0x00800000,
    Antitheft = 0x01000000,
    VehicleSlides = 0x02000000,
    VehicleLength = 0x04000000,
    VehicleDetail = 0x08000000,
    ViolationCategory = 0x10000000,
    /// <summary>
    /// AvailableCoverages is bit 29; only 0x40000000 still fits as a positive int, and any higher
    /// bit would need a wider underlying type.
    /// </summary>
    AvailableCoverages = 0x20000000
}
