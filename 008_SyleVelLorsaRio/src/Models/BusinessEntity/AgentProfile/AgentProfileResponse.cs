/*
 * Carries the result of an agent profile lookup: a success flag, the agent's name, group and
 * eligibility, contact details, size and code values, a logo with its name, a URL and a list of
 * messages. It derives from ChangeTrackingRoot and implements IBaseResponse. Every scalar property
 * writes through the base Set helper, while the Messages list writes through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile;

public class AgentProfileResponse : ChangeTrackingRoot, IBaseResponse
{
    private bool _successful;
    public bool Successful
    {
        get => _successful;
        set => Set(ref _successful, value);
    }

    private string _agentName;
    public string AgentName
    {
        get => _agentName;
        set => Set(ref _agentName, value);
    }

    private int _agentGroup;
    public int AgentGroup
    {
        get => _agentGroup;
        set => Set(ref _agentGroup, value);
    }

    private bool _isEligible;
    public bool IsEligible
    {
        get => _isEligible;
        set => Set(ref _isEligible, value);
    }

    private string? _email;
    public string? Email
    {
        get => _email;
        set => Set(ref _email, value);
    }

    private string? _phoneNumber;
    public string? PhoneNumber
    {
        get => _phoneNumber;
        set => Set(ref _phoneNumber, value);
    }

    /// <summary>
    /// Height and Width are held as strings here, whereas the widget request types carry them as
    /// int, so values need converting when copied between them.
    /// </summary>
    private string? _height;

    public string? Height
    {
        get => _height;
        set => Set(ref _height, value);
    }

    private string? _width;

    public string? Width
    {
        get => _width;
        set => Set(ref _width, value);
    }

    private string? _plancode;

    public string? PlanCode
    {
        get => _plancode;
        set => Set(ref _plancode, value);
    }

    private string? _mediaCode;

    public string? MediaCode
    {
        get => _mediaCode;
        set => Set(ref _mediaCode, value);
    }

    private string? _logoName;
    public string? LogoName
    {
        get => _logoName;
        set => Set(ref _logoName, value);
    }
    private byte[] _logo;

    public byte[] Logo
    {
        get => _logo;
        set => Set(ref _logo, value);
    }

    private string? _url;

    public string? Url
    {
        get => _url;
        set => Set(ref _url, value);
    }

    /// <summary>
    /// Messages starts as an empty list, so a new instance can take messages without first
    /// assigning a list.
    /// </summary>
    private List<string> _messages = new();
    public List<string> Messages
    {
        get => _messages;
        set => SetDirty(ref _messages, value);
    }

    #region Constructors
    public AgentProfileResponse() { }
    /// <summary>
    /// Passes both flags straight to the ChangeTrackingRoot constructor; the parameterless
    /// constructor above uses the base's parameterless one instead.
    /// </summary>
    public AgentProfileResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
    #endregion
}
