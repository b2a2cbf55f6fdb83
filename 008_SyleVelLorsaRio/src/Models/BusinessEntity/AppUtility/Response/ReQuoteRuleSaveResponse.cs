/*
 * Returns only the outcome of saving a requote rule: a Successful flag written through Set and a
 * Messages list, starting empty, written through SetDirty. No saved rule is echoed back.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;

public class ReQuoteRuleSaveResponse : ChangeTrackingRoot, IBaseResponse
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

    #region Constructors
    public ReQuoteRuleSaveResponse() { }
    public ReQuoteRuleSaveResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
    #endregion
}
