/*
 * Holds the saved payment methods for a policy, with saved credit cards and saved e-checks in
 * separate lists next to a success flag and messages. Every list starts empty and is replaced
 * through SetDirty, and the flag goes through Set.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments;

public class LoadSavedPaymentsInfoResponse: ChangeTrackingRoot, IBaseResponse
{
    public LoadSavedPaymentsInfoResponse() { }
    /// <summary>
    /// Forwards the change-tracking flags to ChangeTrackingRoot and sets nothing else.
    /// </summary>
    public LoadSavedPaymentsInfoResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }


    private bool _successful;

    public bool Successful
    {
        get => _successful;
        set => Set(ref _successful, value);
    }

    private List<string> _messages = new List<string>();
    public List<string> Messages
    {
        get => _messages;
        set => SetDirty(ref _messages, value);
    }

    /// <summary>
    /// The backing field names use the singular Info, while the public properties are
    /// SavedCreditCards and SavedEChecks.
    /// </summary>
    private List<SavedCreditCardInfo> _savedCreditCardInfo = new List<SavedCreditCardInfo>();
    public List<SavedCreditCardInfo> SavedCreditCards
    {
        get => _savedCreditCardInfo;
        set => SetDirty(ref _savedCreditCardInfo, value);
    }

    private List<SavedECheckInfo> _savedECheckInfo = new List<SavedECheckInfo>();
    public List<SavedECheckInfo> SavedEChecks
    {
        get => _savedECheckInfo;
        set => SetDirty(ref _savedECheckInfo, value);
    }
}
