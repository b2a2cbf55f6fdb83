/*
 * Returns company identity data, namely full and short firm names and a NaicNumber, with the
 * Successful flag and Messages list; the names and the number write through Set and the list
 * through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Response;

public class GetCompanyInfoResponse : ChangeTrackingRoot, IBaseResponse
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

    private string _firmName;
    public string? FirmName
    {
        get => _firmName;
        set => Set(ref _firmName, value);
    }

    private string _firmNameShort;
    public string? FirmNameShort
    {
        get => _firmNameShort;
        set => Set(ref _firmNameShort, value);
    }

    /// <summary>
    /// NaicNumber is a plain int, so an unset value reads as 0 rather than null, unlike the
    /// nullable firm name properties.
    /// </summary>
    private int _naicNumber;
    public int NaicNumber
    {
        get => _naicNumber;
        set => Set(ref _naicNumber, value);
    }

    #region Constructors
    public GetCompanyInfoResponse() { }
    public GetCompanyInfoResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
    #endregion
}
