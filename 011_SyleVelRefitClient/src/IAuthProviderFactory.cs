namespace SyleVel.RefitClient
{
	/// <summary>
	/// Creates the authentication provider registered under a name.
	/// </summary>
	public interface IAuthProviderFactory
	{
		IAuthenticationProvider CreateProvider(string name);
	}
}
