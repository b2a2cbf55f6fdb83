/*
 * Reports whether a sub-product is excluded through SubProductExcluded, together with the
 * Successful flag and Messages list; the flags write through the base Set helper and the list
 * through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;

public class RateManualExcludedResponse : ChangeTrackingRoot, IBaseResponse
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
    /// As a plain bool, SubProductExcluded reads false until it is set.
    /// </summary>
    private bool _subProductExcluded;
    public bool SubProductExcluded
    {
        get => _subProductExcluded;
        set => Set(ref _subProductExcluded, value);
    }

    #region Constructors
    public RateManualExcludedResponse() { }
    public RateManualExcludedResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
    #endregion

}
