/*
 * Plain settings holder for client credentials, an instance and the requested scopes; Scopes is
 * null until assigned.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Account
{
    public class ClientAuthenticationOptions
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string Instance { get; set; }
        public string[] Scopes { get; set; }
    }
}
