/*
 * Returns only the outcome of saving agent widget info: the Successful flag and the Messages list,
 * with no saved values echoed back. The flag writes through Set, and the list, which starts empty,
 * writes through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Response;

public class SavedAgentWidgetInfoResponse : ChangeTrackingRoot, IBaseResponse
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
    public SavedAgentWidgetInfoResponse() { }
    public SavedAgentWidgetInfoResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
    #endregion    
}
