/*
 * Gathers the vehicle, driver, discount, fee, coverage and payment-plan inputs used to price
 * payment options for a quote or renewal. Most lists stay null until assigned. Only PaymentPlans
 * starts as an empty list, so callers can append plans to it directly.
 */
using System;
using System.Collections.Generic;

using SyleVel.Standard.Models.Drivers;
using SyleVel.Standard.Models.Rating;

namespace SyleVel.Standard.Models.Api.Billing;

public class PaymentDetailsApiRequest
{
	public IList<Autos> Autos { get; set; }
	public bool IsAllDriversCAGoodDriver { get; set; }
	public string BILimit { get; set; }
	public string ContinuousCoverageCode { get; set; }
	public string CustomerGroup { get; set; }
	public IList<string> Discounts { get; set; }
	public string DistributionChannel { get; set; }
	public IList<DriverIncident> DriverIncidents { get; set; }
	/// <summary>
	/// Drivers and Discounts are plain string lists here, unlike the driver and discount objects
	/// that InstallmentApiRequest carries.
	/// </summary>
	public IList<string> Drivers { get; set; }
	public IList<string> DriversLicenseStatuses { get; set; }
	public DateTime EffectiveDate { get; set; }
	/// <summary>
	/// Inside this namespace, the unqualified Fee resolves to the Billing Fee class, not the rating
	/// Fee that InstallmentApiRequest names explicitly.
	/// </summary>
	public IList<Fee> Fees { get; set; }
	public int FirmID { get; set; }
	public bool HasDisputedAccident { get; set; }
	public bool HasDynamicDrive { get; set; }
	public bool HasAMECoverage { get; set; }
	public bool IsBetterBudget { get; set; }
	public bool IsQuote { get; set; }
	public bool IsRenewal { get; set; }
	public bool HasUninsuredMotorist { get; set; }
	public bool ApplyInstallmentFeeOnDownpay { get; set; }
	/// <summary>
	/// Holds one entry per ancillary product, each with its own cost and renewal flag.
	/// </summary>
	public IList<AncillaryContext> AncillaryContexts{ get; set; }
	public string MortgageInd { get; set; }
	public string NCRatingTier { get; set; }
	public int NumberOfAdditionalInsureds { get; set; }
	public string PaymentMethod { get; set; }
	public IList<PaymentPlanApiRequest> PaymentPlans { get; set; } = new List<PaymentPlanApiRequest>();
	public string PlanCode { get; set; }
	/// <summary>
	/// This is nullable, so a missing score stays null instead of reading as 0.
	/// </summary>
	public decimal? PolicyModelScore { get; set; }
	public Guid ClientRegistryID { get; set; }
	public string PrincetonAgentId { get; set; }
	public string Product { get; set; }
	public string ProductVersion { get; set; }
	public string RateManualGroup { get; set; }
	public DateTime RatingDate { get; set; }
	public string State { get; set; }
	public int TermInMonths { get; set; }
	public decimal Premium { get; set; }
	public int UWTier { get; set; }
	public string UserEnteredBI { get; set; }
	public string ValueCoverage { get; set; }
	public List<Coverage> PolicyLevelCoverages { get; set; }
	public string ResidenceStatus { get; set; }
	public bool IsInAgencyTransfer { get; set; }
}
