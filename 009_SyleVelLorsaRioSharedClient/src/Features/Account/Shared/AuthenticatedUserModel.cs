/*
 * Holds user account data with no behavior: contact and identity fields, a claims object, one
 * policy number beside a list of them, and a paperless opt-out flag.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Shared
{
    public class AuthenticatedUserModel
    {
        public string EmailAddress { get; set; }
        public string UserName { get; set; }
        public int EmployeeNumber { get; set; }
        public string UserId { get; set; }
        public UserClaim Claims { get; set; }
        public string PolicyNumber { get; set; }
        public List<string> PolicyNumbers { get; set; }
        public bool PaperlessBillingOptOut { get; set; }
    }
}
