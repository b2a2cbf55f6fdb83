using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

/// <summary>
/// This class helps created an app center logger
/// </summary>
public class AppCenterLogger : ILogger
{
    private readonly string _categoryName;
    private readonly LogLevel _logLevel;

    /// <summary>
    /// Simple constructor
    /// </summary>
    /// <param name="categoryName">category name for the logger</param>
    /// <param name="logLevel">log level to filter</param>
    public AppCenterLogger(string categoryName, LogLevel logLevel)
    {
        this._categoryName = categoryName;
        this._logLevel = logLevel;
    }

    /// <summary>
    /// Begin Scope
    /// </summary>
    /// <typeparam name="TState"></typeparam>
    /// <param name="state"></param>
    /// <returns></returns>
    public IDisposable? BeginScope<TState>(TState state) where TState : notnull
    {       
        // No scope is kept. A state that is IDisposable is handed back, so disposing the scope
        // disposes that state.
        return state as IDisposable;
    }

    /// <summary>
    /// Checks to make sure its a supported log level
    /// </summary>
    /// <param name="logLevel"></param>
    /// <returns></returns>
    public bool IsEnabled(LogLevel logLevel)
    {
        // Anything at or above the level fixed at construction is enabled.
        return logLevel >= this._logLevel;
    }

    /// <summary>
    /// Processes
    /// </summary>
    /// <typeparam name="TState"></typeparam>
    /// <param name="logLevel"></param>
    /// <param name="eventId"></param>
    /// <param name="state">Message</param>
    /// <param name="ex">Exception</param>
    /// <param name="formatter">Format to state</param>
    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? ex, Func<TState, Exception?, string> formatter)
    {
        // When formatter is null, state's ToString is used and message may be null.
        if (!IsEnabled(logLevel))
            return;

        string? message = formatter != null ? formatter(state, ex) : state?.ToString();

        //use app center to track exceptions
        if(ex != null)
            ExceptionHelper.LogException(ex);
        else
            DebugWriteLogMessage(message!, logLevel);
    }

    private void DebugWriteLogMessage(string logMessage, LogLevel logLevel = LogLevel.Debug, [CallerMemberName] string memberName = "")
    {
        string memberInfo = memberName == "log" ? $" - {memberName}" : string.Empty;
    }
}
