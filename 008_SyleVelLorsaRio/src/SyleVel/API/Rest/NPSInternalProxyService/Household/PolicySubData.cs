namespace SyleVel.API.Rest.NPSInternalProxyService.Household;

using System;

/// <summary>
/// CancellationDate is a non-nullable DateTime, so an absent date reads as DateTime.MinValue, and
/// an absent DesiredDraftDay reads as zero.
/// </summary>
public class PolicySubData
{
    /// <summary>
    /// Gets or sets the business category.
    /// </summary>
    public string? BusinessCategory { get; set; }

    /// <summary>
    /// Gets or sets the business entity.
    /// </summary>
    public string? BusinessEntity { get; set; }

    /// <summary>
    /// Gets or sets the business name.
    /// </summary>
    public string? BusinessName { get; set; }

    /// <summary>
    /// Gets or sets the cancellation date.
    /// </summary>
    public DateTime CancellationDate { get; set; }

    /// <summary>
    /// Gets or sets the doing business as name.
    /// </summary>
    public string? DoingBusinessAs { get; set; }

    /// <summary>
    /// Gets or sets the desired draft day.
    /// </summary>
    public int DesiredDraftDay { get; set; }

    /// <summary>
    /// Gets or sets the email opt in value.
    /// </summary>
    public string? EmailOptIn { get; set; }

    /// <summary>
    /// Gets or sets the sub data hash.
    /// </summary>
    public SubDataHash? SubdataHash { get; set; }
}
