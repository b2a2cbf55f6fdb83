namespace SyleVel.RefitClient
{
	using System;

	using Microsoft.Extensions.DependencyInjection;

	/// <summary>
	/// One named authentication provider being registered.
	/// </summary>
	public interface IAuthBuilder
	{
		string Name { get; }
		Type ProviderType { get; }
		IServiceCollection Services { get; }
	}
}
