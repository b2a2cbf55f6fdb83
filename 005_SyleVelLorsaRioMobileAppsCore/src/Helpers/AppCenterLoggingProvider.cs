using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

/// <summary>
/// This class helps create a microsoft logging logger
/// </summary>
public class AppCenterLoggingProvider : ILoggerProvider
{
    /// <summary>
    /// Keys are case-insensitive, so "App.Foo" and "app.foo" share one logger.
    /// </summary>
    private readonly ConcurrentDictionary<string, AppCenterLogger> _loggers = new ConcurrentDictionary<string, AppCenterLogger>(StringComparer.InvariantCultureIgnoreCase);
    private readonly AppCenterLoggerSettings _settings = new AppCenterLoggerSettings();

    /// <summary>
    /// Simple constructor
    /// </summary>
    /// <param name="options">adds settings</param>
    public AppCenterLoggingProvider(IOptions<AppCenterLoggerSettings> options)
    {
        if (options?.Value != null)
            _settings = options.Value;
    }

    /// <summary>
    /// Creates a microsoft logger 
    /// </summary>
    /// <param name="categoryName">category name</param>
    /// <returns></returns>
    public ILogger CreateLogger(string categoryName)
    {
        // The level is computed before GetOrAdd, so it is worked out even when a cached logger
        // already exists. A cached logger keeps the level it was first created with.
        var logLevel = EvaluateLogLevel(categoryName);
        return _loggers.GetOrAdd(categoryName, name => new AppCenterLogger(name, logLevel));
    }

    /// <summary>
    /// dispose logger
    /// </summary>
    public void Dispose()
    {
        _loggers.Clear();
    }

    #region private members
    /// <summary>
    /// Figures out which level we should logging
    /// </summary>
    /// <param name="categoryName">Category we are logging</param>
    /// <returns></returns>
    private LogLevel EvaluateLogLevel(string categoryName)
    {
        // Lookup order is exact category, then the longest configured namespace prefix, then
        // "Default", then Information.
        ConcurrentDictionary<string, LogLevel> levelOptions = _settings.LogLevel;
        if(levelOptions.Count > 0)
        {
            if (levelOptions.ContainsKey(categoryName))
                return levelOptions[categoryName];

            // If no prefix matches, this returns the text before the first dot. That text is
            // checked below, so a key naming only the top segment still applies.
            string nameSpace = FindLongestMatchingNamespace(categoryName, levelOptions);

            if (levelOptions.ContainsKey(nameSpace))
                return levelOptions[nameSpace];

            //check for default
            if (levelOptions.ContainsKey("Default"))
                return levelOptions["Default"];
        }

        return LogLevel.Information;
    }

    /// <summary>
    /// This loop removes namespace section to try to find a match
    /// </summary>
    /// <param name="categoryName">category name</param>
    /// <param name="d">dictionary of filter settings</param>
    /// <returns></returns>
    private string FindLongestMatchingNamespace(string categoryName, ConcurrentDictionary<string, LogLevel> d)
    {
        bool found = false;
        bool shouldContinue = true;

        while (!found && shouldContinue)
        {
            // Strips one trailing ".segment" per pass. For example, "A.B.C" tries "A.B", then "A".
            // A name with no dot, or with a dot only at index 0, is returned unchanged.
            int index = categoryName.LastIndexOf(".");
            if (index > 0)
            {
                categoryName = categoryName.Remove(index);
                if (d.ContainsKey(categoryName))
                    found = true;
            }
            else
                shouldContinue = false;
        }
        return categoryName;
    }

    #endregion
}
