/*
 * Reports whether a valid rate manual exists through HasValidRateManual, along with the Successful
 * flag and Messages list. It also holds an AppPlatformUrl list shaped like the one in
 * AppUrlResponse.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;

public class HasValidRateManualResponse : ChangeTrackingRoot, IBaseResponse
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

    private bool _hasValidRateManual;
    public bool HasValidRateManual
    {
        get => _hasValidRateManual;
        set => Set(ref _hasValidRateManual, value);
    }

    /// <summary>
    /// This list starts empty and, like Messages, is written through SetDirty rather than Set.
    /// </summary>
    private List<AppPlatformUrl> _appNamePlatformUrls = new();
    public List<AppPlatformUrl> AppNamePlatformUrls
    {
        get => _appNamePlatformUrls;
        set => SetDirty(ref _appNamePlatformUrls, value);
    }

    #region Constructors
    public HasValidRateManualResponse() { }
    public HasValidRateManualResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
    #endregion
}
