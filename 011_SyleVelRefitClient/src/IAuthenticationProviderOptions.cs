namespace SyleVel.RefitClient
{
	/// <summary>
	/// Marks the options class of an authentication provider; it is bound from configuration and
	/// passed to the provider's constructor.
	/// </summary>
	public interface IAuthenticationProviderOptions
	{
	}
}
