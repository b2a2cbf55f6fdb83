/*
 * Returns version data for an application: an id, the application name and platform as strings,
 * minimum and latest versions, a temporarily-down flag and the date the latest version was added.
 * It carries the shared Successful flag and Messages list, with scalar values written through Set
 * and the list through SetDirty.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;

public class AppVersionResponse : ChangeTrackingRoot,IBaseResponse
{
    #region MyRegion

    #region Common Response

    public AppVersionResponse() { }
    public AppVersionResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged){}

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

    #endregion

    /// <summary>
    /// The AppVersionId property is backed by the field _applicationId, and serializers that use
    /// property names see AppVersionId.
    /// </summary>
    private int _applicationId;

    public int AppVersionId
    {
        get => _applicationId;
        set => Set(ref _applicationId, value);
    }

    private string? _applicationName;

    /// <summary>
    /// ApplicationName and AppPlatform are strings here, while the requests send them as AppName
    /// and AppPlatform enum values.
    /// </summary>
    public string? ApplicationName
    {
        get => _applicationName;
        set => Set(ref _applicationName, value);
    }

    private string? _appPlatform;

    public string? AppPlatform
    {
        get => _appPlatform;
        set => Set(ref _appPlatform, value);
    }

    private string? _minimumVersion;

    public string? MinimumVersion
    {
        get => _minimumVersion;
        set => Set(ref _minimumVersion, value);
    }

    private string? _latestVersion;

    public string? LatestVersion
    {
        get => _latestVersion;
        set => Set(ref _latestVersion, value);
    }

    private bool _appTemporarilyDown;

    public bool AppTemporarilyDown
    {
        get => _appTemporarilyDown;
        set => Set(ref _appTemporarilyDown, value);
    }

    private DateTime _latestVersionDateAdded;

    public DateTime LatestVersionDateAdded
    {
        get => _latestVersionDateAdded;
        set => Set(ref _latestVersionDateAdded, value);
    }

    #endregion
}
