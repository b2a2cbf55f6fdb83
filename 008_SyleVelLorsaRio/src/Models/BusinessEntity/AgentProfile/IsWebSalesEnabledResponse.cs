/*
 * Reports whether web sales are enabled through IsEnabled, alongside the Successful flag and
 * Messages list that every IBaseResponse type here shares; IsEnabled and Successful go through the
 * base Set helper and the list through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile;

public class IsWebSalesEnabledResponse : ChangeTrackingRoot, IBaseResponse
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

    private bool _isEnabled;
    public bool IsEnabled
    {
        get => _isEnabled;
        set => Set(ref _isEnabled, value);
    }

    #region Constructors
    public IsWebSalesEnabledResponse() { }
    public IsWebSalesEnabledResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
    #endregion
}
