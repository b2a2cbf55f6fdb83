namespace SyleVel.LorsaRio.Shared.Client.Core.StateManagement;

/// <summary>
/// State manager interface for persisting explicit key-value pairs.
/// </summary>
public interface IStateManager
{
    /// <summary>
    /// Has the key.
    /// </summary>
    Task<bool> HasKeyAsync(string key);

    /// <summary>
    /// Gets the value from state storage.
    /// </summary>
    /// <param name="key">The persisted item key.</param>
    /// <returns>The value stored.</returns>
    Task<T> GetAsync<T> (string key);
    
    /// <summary>
    /// Stores a JSON serialized string value to the state storage.
    /// </summary>
    /// <param name="key">The persisted item key.</param>
    /// <param name="value">The value to serialize.</param>
    Task SetAsync (string key, object value);

    /// <summary>
    /// Removes an item from state storage if it exists.
    /// </summary>
    /// <param name="key">The key associated with the item to remove.</param>
    Task DeleteAsync (string key);

    /// <summary>
    /// Clears the state store of items.
    /// </summary>
    Task ClearAsync ();
}
