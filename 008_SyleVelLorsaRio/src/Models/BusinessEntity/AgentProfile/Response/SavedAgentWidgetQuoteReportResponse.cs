/*
 * Returns only the outcome of saving an agent widget quote report, as a Successful flag and a
 * Messages list that starts empty; it has the same shape as SavedAgentWidgetInfoResponse and
 * carries no report data.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Response;

public class SavedAgentWidgetQuoteReportResponse : ChangeTrackingRoot, IBaseResponse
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
    public SavedAgentWidgetQuoteReportResponse() { }
    public SavedAgentWidgetQuoteReportResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
    #endregion    
}
