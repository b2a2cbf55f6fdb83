/*
 * Returns company contact details, namely a phone number, an email and a website URL, together
 * with the Successful flag and Messages list; each value writes through the base Set helper and
 * the list through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Response;

public class GetCompanyContactInfoResponse : ChangeTrackingRoot, IBaseResponse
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

    private string _phonenumber;
    public string? PhoneNumber
    {
        get => _phonenumber;
        set => Set(ref _phonenumber, value);
    }

    private string _email;
    public string? Email
    {
        get => _email;
        set => Set(ref _email, value);
    }

    /// <summary>
    /// WebSiteUrl is stored in _webUrl, and serializers that use property names see WebSiteUrl.
    /// Like the other two string fields, it starts null.
    /// </summary>
    private string _webUrl;
    public string? WebSiteUrl
    {
        get => _webUrl;
        set => Set(ref _webUrl, value);
    }

    #region Constructors
    public GetCompanyContactInfoResponse() { }
    public GetCompanyContactInfoResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
    #endregion
}
