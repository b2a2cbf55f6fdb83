using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;
namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

/// <summary>
/// Helps setup settings for logger
/// </summary>
public class AppCenterLoggerSettings
{
    /// <summary>
    /// Creates dictionary of log levels
    /// </summary>
    public ConcurrentDictionary<string, LogLevel> LogLevel { get; set; } = new ConcurrentDictionary<string, LogLevel>(StringComparer.InvariantCultureIgnoreCase);

    /// <summary>
    /// Set from configuration but never read by the logger or the provider.
    /// </summary>
    public string AdobeAnalyticsAppId { get; set; } = default!;

}
