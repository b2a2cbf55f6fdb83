/*
 * Flat record that sets a source address beside its matched address, along with tax rates, county
 * and city data, and quote, policy and transaction keys and dates.
 */
namespace SyleVel.Standard.Models.Api.AllocatorAgent;

public class AllocatorAgentReport
{
    public string? TaxCode { get; set; }

    public string? SourceZip { get; set; }

    public string? SourceStreet { get; set; }

    public string? SourceState { get; set; }

    public string? SourceCity { get; set; }

    public int QuoteId { get; set; }

    public int PolicyId { get; set; }

    /// <summary>
    /// Each DateTime property reads DateTime.MinValue until it is set.
    /// </summary>
    public DateTime OrderDate { get; set; }

    public string? MatchIdentifier { get; set; }

    public string? MatchedZip { get; set; }

    public string? MatchedStreet { get; set; }

    public string? MatchedState { get; set; }

    public string? MatchedCity { get; set; }

    public string? MatchCodeDescription { get; set; }

    /// <summary>
    /// Numeric form of the match result; MatchCodeDescription is a separate property and is never
    /// derived from it.
    /// </summary>
    public int MatchCode { get; set; }

    public DateTime ScheduleDate { get; set; }

    public bool IsSuccess { get; set; }

    public string? EffectiveTaxRateSource { get; set; }

    public decimal EffectiveTaxRate { get; set; }

    public decimal EffectiveCountyRate { get; set; }

    public string? CountyName { get; set; }

    public bool CountyCreditApplies { get; set; }

    public string? CountyCode { get; set; }

    public decimal EffectiveCityRate { get; set; }

    public string? CityOrCounty { get; set; }

    public string? CityName { get; set; }

    public string? CityCode { get; set; }

    public string? TransactionId { get; set; }

    public DateTime TransactionDate { get; set; }
}
