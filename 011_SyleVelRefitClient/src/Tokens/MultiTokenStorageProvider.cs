namespace SyleVel.RefitClient.Tokens
{
	using System.Collections.Concurrent;

	/// <summary>
	/// Holds one token per key: registered as a singleton by default, so providers share it.
	/// </summary>
	public class MultiTokenStorageProvider : ITokenStorageProvider
	{
		private readonly ConcurrentDictionary<string, string> _tokens = new ConcurrentDictionary<string, string>();

		public string GetToken(string key)
		{
			return this._tokens.TryGetValue(key, out var token) ? token : null;
		}

		public void SetToken(string key, string token)
		{
			this._tokens[key] = token;
		}
	}
}
