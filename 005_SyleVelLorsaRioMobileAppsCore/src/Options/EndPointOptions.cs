/*
 * Plain mutable holders for string settings: client base addresses, test sign-in values and
 * endpoint URLs. Every property is nullable with no default, so an unset value reads as null and
 * callers must check it.
 */
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;

namespace SyleVel.LorsaRio.MobileApps.Core.Options;

public class ClientInfo
{
  public string? BaseAddress { get; set; }
  public string? ViperAutoBaseAddress { get; set; }
}

public class TestData
{
  public string? TestUserName { get; set; }
  public string? TestPassword { get; set; }
}

/// <summary>
/// Exposed through IEndpointOptions, with no logic of its own beyond the settable URL and link
/// strings below.
/// </summary>
public class EndpointOptions : IEndpointOptions
{
  public string? ContactPreferencesCssLink { get; set; }
  public string? ContactPreferencesCssCallbackURI { get; set; }
  public string? EService { get; set; }
  public string? AppleStoreDA { get; set; }
  public string? GoogleStoreDA { get; set; }
  public string? ReinstatementCardURL { get; set; }
  public string? EnrollAutoPayUrl { get; set; }
  public string? UpdateAutoPayUrl { get; set; }
  public string? RemoveAutoPayUrl { get; set; }
  public string? ContactPreferenceUrl { get; set; }
  public string? ILifePolicyRedirectURL { get; set; }
  public string? NISBaseURL { get; set; }
  public string? GoogleMapsBaseURL { get; set; }

}
