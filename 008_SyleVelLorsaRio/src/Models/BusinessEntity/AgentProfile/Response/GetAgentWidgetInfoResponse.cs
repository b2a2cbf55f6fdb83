/*
 * Returns stored agent widget info together with the Successful flag and Messages list. It holds
 * the fields of the create and save widget info requests and carries both DateAdded and
 * DateLastUpdated. Scalar properties write through the base Set helper and the list through
 * SetDirty.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Response;

public class GetAgentWidgetInfoResponse : ChangeTrackingRoot, IBaseResponse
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

    private int _logoid;
    public int LogoId
    {
        get => _logoid;
        set => Set(ref _logoid, value);
    }

    private int _agentid;
    public int AgentId
    {
        get => _agentid;
        set => Set(ref _agentid, value);
    }

    private string? _logoname;
    public string? LogoName
    {
        get => _logoname;
        set => Set(ref _logoname, value);
    }

    /// <summary>
    /// Height, Width and EmployeeId are nullable here, although the requests send them as plain
    /// int, so code that reads them must handle null.
    /// </summary>
    private int? _height;
    public int? Height
    {
        get => _height;
        set => Set(ref _height, value);
    }

    private int? _width;
    public int? Width
    {
        get => _width;
        set => Set(ref _width, value);
    }

    private byte[]? _logo;
    public byte[]? Logo
    {
        get => _logo;
        set => Set(ref _logo, value);
    }

    private int? _employeeid;
    public int? EmployeeId
    {
        get => _employeeid;
        set => Set(ref _employeeid, value);
    }

    /// <summary>
    /// DateAdded and DateLastUpdated are non-nullable, so an unset value reads as
    /// default(DateTime), that is DateTime.MinValue.
    /// </summary>
    private DateTime _dateadded;
    public DateTime DateAdded
    {
        get => _dateadded;
        set => Set(ref _dateadded, value);
    }

    private DateTime _datelastupdated;
    public DateTime DateLastUpdated
    {
        get => _datelastupdated;
        set => Set(ref _datelastupdated, value);
    }

    #region Constructors
    public GetAgentWidgetInfoResponse() { }
    /// <summary>
    /// Forwards both flags to the ChangeTrackingRoot constructor.
    /// </summary>
    public GetAgentWidgetInfoResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
    #endregion    
}
