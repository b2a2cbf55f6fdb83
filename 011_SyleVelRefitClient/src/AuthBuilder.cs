/*
 * Carries one named provider registration (name, provider type, service collection) so the
 * IAuthBuilder extensions can attach token storage and options to the same name.
 */
namespace SyleVel.RefitClient
{
	using System;

	using Microsoft.Extensions.DependencyInjection;

	public class AuthBuilder : IAuthBuilder
	{
		public AuthBuilder(IServiceCollection services, Type providertype, string name)
		{
			this.Name = name;
			this.ProviderType = providertype;
			this.Services = services;
		}

		public string Name { get; }

		public Type ProviderType { get; }

		public IServiceCollection Services { get; }
	}
}
