namespace SyleVel.RefitClient.Tokens
{
	/// <summary>
	/// Holds a single token, whatever the key: registered transient by default, so each provider
	/// keeps its own.
	/// </summary>
	public class SimpleTokenStorageProvider : ITokenStorageProvider
	{
		private string _token;

		public string GetToken(string key)
		{
			return this._token;
		}

		public void SetToken(string key, string token)
		{
			this._token = token;
		}
	}
}
