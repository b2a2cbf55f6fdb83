/*
 * Defines one method, GernerateKey, that returns a ProviderLookupKey.
 */
namespace SyleVel.Models.Providers
{
    public interface IProviderLookupKeyGenerator
    {
        ProviderLookupKey GernerateKey();
    }
}
