/*
 * Carries the access token and instance id for single sign-on requests.
 */
namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Login;

public class SingleSignOnRequestModel
{
    public string AccessToken { get; set; }
    public string InstanceId { get; set; }
}
