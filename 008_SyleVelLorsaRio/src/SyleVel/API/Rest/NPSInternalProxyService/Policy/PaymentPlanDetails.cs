namespace SyleVel.API.Rest.NPSInternalProxyService.Policy;
using System;

/// <summary>
/// Payment plan record as returned by the proxy service; non-nullable strings may still arrive null
/// when deserialized.
/// </summary>
public class PaymentPlanDetails
{
    /// <summary>
    /// Payment plan primary key.
    /// </summary>
    public int PayPlanId { get; set; }

    /// <summary>
    /// State value.
    /// </summary>
    public string State { get; set; }

    /// <summary>
    /// Firm value.
    /// </summary>
    public int FirmId { get; set; }

    /// <summary>
    /// Product value.
    /// </summary>
    public string Product { get; set; }

    /// <summary>
    /// Term in months value.
    /// </summary>
    public int TermInMonths { get; set; }

    /// <summary>
    /// Install count value.
    /// </summary>
    public int NumberOfInstallments { get; set; }

    /// <summary>
    /// Down payment percent value.
    /// </summary>
    public float DownPaymentPercent { get; set; }

    /// <summary>
    /// First install balances value.
    /// </summary>
    public int FirstInstallDays { get; set; }

    /// <summary>
    /// Second install due value.
    /// </summary>
    public int SubsequentInstallmentDays { get; set; }

    /// <summary>
    /// Description value.
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Offer new business value.
    /// </summary>
    public bool OfferNewBusiness { get; set; }

    /// <summary>
    /// Offer renewal value.
    /// </summary>
    public bool OfferRenewal { get; set; }

    /// <summary>
    /// Bill by electronic checking account on new business only value.
    /// </summary>
    public bool ElectronicFundsTransferOnlyOnNewBusiness { get; set; }

    /// <summary>
    /// Does the new business credit score matter.
    /// </summary>
    public bool RestrictedNewBusinessCredit { get; set; }

    /// <summary>
    /// Minimum new business tier value.
    /// </summary>
    public int MinimumTierNewBusiness { get; set; }

    /// <summary>
    /// Are automated draft payments credit restricted.
    /// </summary>
    public bool RestrictedElectronicFundsTransferCredit { get; set; }

    /// <summary>
    /// Minimum automated draft credit tier on new business.
    /// </summary>
    public int MinimumTierElectronicFundsTransferNewBusiness { get; set; }

    /// <summary>
    /// Bill to type value.
    /// </summary>
    public string BillType { get; set; }

    /// <summary>
    /// Product version value.
    /// </summary>
    public string ProductVersion { get; set; }

    /// <summary>
    /// Effective date value.
    /// </summary>
    public DateTime EffectiveDate { get; set; }

    /// <summary>
    /// Expired date value.
    /// </summary>
    public DateTime ExpiredDate { get; set; }

    /// <summary>
    /// CustomerGroup code value.
    /// </summary>
    public string CustomerGroup { get; set; }

    /// <summary>
    /// Renew monthly value.
    /// </summary>
    public bool RenewMonthly { get; set; }

    /// <summary>
    /// Point of sale minimum premium value.
    /// </summary>
    public int PointOfSaleMinimumPremium { get; set; }

    /// <summary>
    /// Internal transfer only value.
    /// </summary>
    public bool InternalTransferOnly { get; set; }

    /// <summary>
    /// Is accelerated payment plan value.
    /// </summary>
    public bool IsAccelerated { get; set; }

    /// <summary>
    /// Direct bill only on new business value.
    /// </summary>
    public bool DirectBillOnlyOnNewBusiness { get; set; }

    /// <summary>
    /// JALTARIX Payment ID Plan ID.
    /// </summary>
    public int JALTARIXPayID { get; set; }
}
