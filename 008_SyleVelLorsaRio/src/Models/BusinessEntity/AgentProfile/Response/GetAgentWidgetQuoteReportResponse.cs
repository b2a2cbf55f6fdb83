/*
 * Returns a stored agent widget quote report with the Successful flag and Messages list. It holds
 * the create request's fields plus QuoteId and the save request's DateBound, so one object carries
 * both DateRecorded and DateBound. Scalar properties write through Set and the list through
 * SetDirty.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Response;

public class GetAgentWidgetQuoteReportResponse : ChangeTrackingRoot, IBaseResponse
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

    private int _quoteid;
    public int QuoteId
    {
        get => _quoteid;
        set => Set(ref _quoteid, value);
    }

    private int _agentid;
    public int AgentId
    {
        get => _agentid;
        set => Set(ref _agentid, value);
    }

    /// <summary>
    /// QuoteNumber, ExitPageName and PolicyNumber are nullable strings, so any of them may be
    /// absent in a returned report.
    /// </summary>
    private string? _quotenumber;
    public string? QuoteNumber
    {
        get => _quotenumber;
        set => Set(ref _quotenumber, value);
    }

    private string? _exitpagename;
    public string? ExitPageName
    {
        get => _exitpagename;
        set => Set(ref _exitpagename, value);
    }

    private string? _policynumber;
    public string? PolicyNumber
    {
        get => _policynumber;
        set => Set(ref _policynumber, value);
    }

    private DateTime _daterecorded;
    public DateTime DateRecorded
    {
        get => _daterecorded;
        set => Set(ref _daterecorded, value);
    }

    /// <summary>
    /// DateBound is a non-nullable DateTime, so it reads as default(DateTime) unless whoever fills
    /// the response sets it.
    /// </summary>
    private DateTime _datebound;
    public DateTime DateBound
    {
        get => _datebound;
        set => Set(ref _datebound, value);
    }

    #region Constructors
    public GetAgentWidgetQuoteReportResponse() { }
    public GetAgentWidgetQuoteReportResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
    #endregion    
}
