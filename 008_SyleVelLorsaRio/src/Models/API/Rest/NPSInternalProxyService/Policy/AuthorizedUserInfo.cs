/*
 * Names a user authorised on the account and gives a coded relationship to the primary user. Its
 * three nullable permission flags keep null apart from false.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class AuthorizedUserInfo
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int? RelationshipToPrimaryUser { get; set; }
        public bool? HasEndorsementPermission { get; set; }
        public bool? HasBillingPermission { get; set; }
        public bool? HasCancellationPermission { get; set; }
    }
}
