/*
 * Maps a ContactInformation entity to a display model holding names, email, birth date, three
 * addresses and phone numbers. FromBusinessEntity tolerates a null entity because every field is
 * read through ?., so a null input gives a model with null fields, whatever AddressModel makes of
 * null, and an empty phone list.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared
{
    public class ContactInformationModel : IFromBusinessEntity<ContactInformation, ContactInformationModel>
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Trim removes the joining space when a part is missing: FirstName "Ann" with LastName
        /// null gives "Ann", and both null give an empty string rather than a single space.
        /// </summary>
        public string Name => $"{FirstName} {LastName}".Trim();
        public string EmailAddress { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public AddressModel HomeAddress { get; set; }
        public AddressModel MailingAddress { get; set; }
        public AddressModel GaragingAddress { get; set; }
        public List<PhoneNumberModel> PhoneNumbers { get; set; } = new List<PhoneNumberModel>();

        public static ContactInformationModel FromBusinessEntity(ContactInformation entity)
        {
            return new ContactInformationModel
            {
                FirstName = entity?.FirstName,
                LastName = entity?.LastName,
                EmailAddress = entity?.EmailAddress,
                DateOfBirth = entity?.Dob,
                HomeAddress = AddressModel.FromBusinessEntity(entity?.HomeAddress),
                MailingAddress = AddressModel.FromBusinessEntity(entity?.MailingAddress),
                GaragingAddress = AddressModel.FromBusinessEntity(entity?.GaragingAddress),
                PhoneNumbers = entity?.PhoneNumbers?.Select(PhoneNumberModel.FromBusinessEntity).ToList() ?? new List<PhoneNumberModel>()
            };
        }
    }
}
