namespace SyleVel.RefitClient.Tokens
{
	/// <summary>
	/// Keeps the tokens an authentication provider obtains, by key, until it asks for them again.
	/// </summary>
	public interface ITokenStorageProvider
	{
		string GetToken(string key);

		void SetToken(string key, string token);
	}
}
