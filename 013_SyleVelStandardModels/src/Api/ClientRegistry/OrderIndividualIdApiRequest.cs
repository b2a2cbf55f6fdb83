/*
 * Supplies the identifying details for ordering an individual id: mailing address, date of birth,
 * email address, first and last name, and phone number.
 */
#region using directives

using System;

using SyleVel.Standard.Models.Common;

#endregion

namespace SyleVel.Standard.Models.Api.ClientRegistry
{
    public class OrderIndividualIdApiRequest
    {
        public Address MailingAddress { get; set; }

        public DateTime DateOfBirth { get; set; }

        public string EmailAddress { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string PhoneNumber { get; set; }
    }
}
