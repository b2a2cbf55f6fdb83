/*
 * One person: a string id, first, middle and last names with suffix, gender, and a nullable birth
 * date. It also holds the last four social security digits beside a token.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class Person
    {
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string SocialSecurityLastFour { get; set; }
        public string SocialSecurityToken { get; set; }
        public string Gender { get; set; }
        public string Suffix { get; set; }
        public DateTime? BirthDate { get; set; }
    }
}
