/*
 * Carries one vehicle's decoded record: VIN and serial, make and model names, equipment codes with
 * their descriptions, several rating symbol sets, SRM figures and the dates the record applies
 * between. VehicleDataServicesInfo holds it as PolkData and VehicleVinDataResponse holds it as
 * VehicleData.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Nada
{
    public class PolkData
    {
        /// <summary>
        /// Equipment fields mostly come in pairs: a code, and a Desc field with its text.
        /// </summary>
        public string AntiLockBrakes { get; set; }
        public string AntiLockBrakesDesc { get; set; }
        public string BaseListPrice { get; set; }
        public string BaseShippingWeight { get; set; }
        public string CC { get; set; }
        public string CommSymbol { get; set; }
        public int CVRad { get; set; }
        /// <summary>
        /// DateEff and DateExp are not nullable, so an unset record shows DateTime.MinValue.
        /// </summary>
        public DateTime DateEff { get; set; }
        public DateTime DateExp { get; set; }
        public string DaytimeRunningLights { get; set; }
        public string DaytimeRunningLightsDesc { get; set; }
        public string DisplayModel { get; set; }
        public int ElectronicStabilityControlType { get; set; }
        public string Fuel { get; set; }
        public string FullModel { get; set; }
        public string HLDICode { get; set; }
        /// <summary>
        /// IsLoaded and NotFound are independent flags; nothing in this class keeps them
        /// consistent.
        /// </summary>
        public bool IsLoaded { get; set; }
        public string ISOLiabilitySymbol { get; set; }
        public string ISOPerformance { get; set; }
        public string ISOPhysicalDamage2010Older { get; set; }
        public string ISOPhysicalDam2011NewerColl { get; set; }
        public string ISOPhysicalDamage2011NewerComp { get; set; }
        public string ISOPmpSym { get; set; }
        public string Make { get; set; }
        public string MakeName { get; set; }
        public string Model { get; set; }
        public string MotorcycleModel { get; set; }
        public int NADAGVWR { get; set; }
        public bool NotFound { get; set; }
        public string RestraintTypes { get; set; }
        public string RestraintTypesDesc { get; set; }
        public string SecuritySystem { get; set; }
        public string SecuritySystemDesc { get; set; }
        public string Serial { get; set; }
        public string SpecialIndicator { get; set; }
        public int SRMHorsepowerBase { get; set; }
        /// <summary>
        /// The SRM MSRP amount and power-to-weight ratio are decimals, unlike the text
        /// BaseListPrice and BaseShippingWeight.
        /// </summary>
        public decimal SRMMSRPAmount { get; set; }
        public decimal SRMPowerToWeightRatio { get; set; }
        public string SRMLuxuryVehicle { get; set; }
        public string SRMVehicleStyle { get; set; }
        public string StyleDropDown { get; set; }
        /// <summary>
        /// Each symbol set is a separate text value, with no link between them.
        /// </summary>
        public string SymbolSet3 { get; set; }
        public string SymbolSet4 { get; set; }
        public string SymbolSet45 { get; set; }
        public string SymbolSet5 { get; set; }
        public string SymbolSet51 { get; set; }
        public string SymbolSet52 { get; set; }
        public string SymbolSet53 { get; set; }
        public string SymbolSet61 { get; set; }
        public string SymbolSet62 { get; set; }
        public string SymbolSet7 { get; set; }
        public string SymbolSet7P { get; set; }
        public string SymbolSet8 { get; set; }
        public string SymbolSet8P { get; set; }
        public string Type { get; set; }
        public string VA { get; set; }
        public string VASymbolSet62 { get; set; }
        public string VehicleClass { get; set; }
        public string VehicleSubClass { get; set; }
        public string VehicleSurchargeDiscountCode { get; set; }
        public string VehicleType { get; set; }
        public string VIN { get; set; }
        public string VINAttr { get; set; }
        public int Year { get; set; }
    }
}
