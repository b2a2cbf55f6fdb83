/*
 * Returns a list of AppPlatformUrl entries alongside the Successful flag and Messages list; both
 * lists start empty and are written through SetDirty, while the flag goes through Set.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;

public class AppUrlResponse : ChangeTrackingRoot, IBaseResponse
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

    /// <summary>
    /// AppNamePlatformUrls is initialized, so callers can add entries or iterate over it right
    /// after construction without a null check.
    /// </summary>
    private List<AppPlatformUrl> _appNamePlatformUrls = new();
    public List<AppPlatformUrl> AppNamePlatformUrls
    {
        get => _appNamePlatformUrls;
        set => SetDirty(ref _appNamePlatformUrls, value);
    }

    #region Constructors
    public AppUrlResponse() { }
    public AppUrlResponse(  bool trackChanges, bool isIgnorePropertyChanged): base(trackChanges, isIgnorePropertyChanged) { }
    #endregion
}
