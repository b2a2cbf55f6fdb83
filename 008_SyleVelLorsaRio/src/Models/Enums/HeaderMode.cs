namespace SyleVel.LorsaRio.Models.Enums;

/// <summary>
/// Controls the placeholder row added to an empty list. IncludeNoCoverage and IncludeNone produce
/// the same label.
/// </summary>
public enum HeaderMode
{
    /// <summary>
    /// List items only, no header (e.g. G01 VIN numbers)
    /// </summary>
    DataOnly,

    /// <summary>
    /// If there are no items, return a single item labeled
    /// "None"
    /// </summary>
    IncludeNoCoverage,

    /// <summary>
    /// If there are no items, return a single item labeled
    /// "Select"
    /// </summary>
    IncludeSelect,

    /// <summary>
    /// If there are no items, return a single item labeled
    /// "Select an Item"
    /// </summary>
    IncludeSelectAnItem,

    /// <summary>
    /// If there are no items, return a single item labeled
    /// "None"
    /// </summary>
    IncludeNone,

    /// <summary>
    /// If there are no items, return a single item labeled
    /// ""
    /// </summary>
    IncludeEmptyString,
}
