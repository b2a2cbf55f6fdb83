/*
 * Returns only the outcome of saving agent web alerts: a Successful flag written through the base
 * Set helper and a Messages list, starting empty, written through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile;

public class SaveAgentWebAlertsResponse : ChangeTrackingRoot, IBaseResponse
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
    public SaveAgentWebAlertsResponse() { }
    /// <summary>
    /// Forwards both change-tracking flags to the ChangeTrackingRoot constructor.
    /// </summary>
    public SaveAgentWebAlertsResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
    #endregion
}
