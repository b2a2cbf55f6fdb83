/*
 * Holds the user id, user name, employee number and login type. The provider type is preset to a
 * fixed string that callers can overwrite.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.AutoPay
{
    public class LoginInformation
    {
        public string UserId { get; set; }
        public string UserName { get; set; }
        public int EmployeeNumber { get; set; }
        public string LoginType { get; set; }
        public string LoginProviderType { get; set; } = "GrandCentral";
    }
}
