/*
 * Holds settable URLs: contact preferences and its callback, app store links, reinstatement,
 * AutoPay enroll, update and remove, a policy redirect, and the NIS base.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IEndpointOptions
    {
        string ContactPreferencesCssLink { get; set; }
        string ContactPreferencesCssCallbackURI { get; set; }
        string EService { get; set; }
        string AppleStoreDA { get; set; }
        string GoogleStoreDA { get; set; }
        string ReinstatementCardURL { get; set; }
        string EnrollAutoPayUrl { get; set; }
        string UpdateAutoPayUrl { get; set; }
        string RemoveAutoPayUrl { get; set; }
        string ILifePolicyRedirectURL { get; set; }
        string NISBaseURL { get; set; }
    }
}
