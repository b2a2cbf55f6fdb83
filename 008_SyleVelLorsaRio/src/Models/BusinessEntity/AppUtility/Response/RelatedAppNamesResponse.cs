/*
 * Returns a list of related application names as plain strings, with the Successful flag and
 * Messages list.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;

public class RelatedAppNamesResponse : ChangeTrackingRoot, IBaseResponse
{

    private bool _successful;
    public bool Successful
    {
        get => _successful;
        set => Set(ref _successful, value);
    }

    private List<string> _messages = new();
    public List<string> Messages
    {
        get => _messages;
        set => SetDirty(ref _messages, value);
    }

    /// <summary>
    /// RelatedAppNames starts empty and is written through SetDirty like the other list properties,
    /// so a new instance reads as an empty list rather than null.
    /// </summary>
    private List<string> _relatedAppNames = new();
    public List<string> RelatedAppNames
    {
        get => _relatedAppNames;
        set => SetDirty(ref _relatedAppNames, value);
    }

    #region Constructors
    public RelatedAppNamesResponse() { }
    public RelatedAppNamesResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
    #endregion
}
