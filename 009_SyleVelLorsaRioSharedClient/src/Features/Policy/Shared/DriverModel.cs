/*
 * Builds a driver view model from a Driver entity, copying identity, licence, status and discount
 * fields and deriving a display name. The entity itself must not be null, since every field is
 * read from it directly; only its Discounts and EmailAddress may be null. The loaded email is
 * copied into a separate object so later edits can be compared against it.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared
{
    /// <summary>
    /// A driver on the policy. OriginalEmailAddress keeps the address as loaded, so an edit can be
    /// sent as an update or a removal of the old one.
    /// </summary>
    public class DriverModel : IFromBusinessEntity<Driver, DriverModel>
    {
        public int? UnitNumber { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Joins only the non-empty name parts with single spaces, so a missing middle name leaves
        /// no double space: "Ann", null, "Lee" give "Ann Lee", and all three empty give an empty
        /// string.
        /// </summary>
        public string FullName => string.Join(" ", new[] { FirstName, MiddleName, LastName }.Where(n => !string.IsNullOrEmpty(n)));
        public DateTime? BirthDate { get; set; }
        public string LicenseState { get; set; }
        public string LicenseNumber { get; set; }
        public string Relationship { get; set; }
        public string MaritalStatus { get; set; }
        public string Status { get; set; }
        public string Type { get; set; }
        public SyleVel.LorsaRio.Models.BusinessEntity.Policy.EmailAddress EmailAddress { get; set; }
        public SyleVel.LorsaRio.Models.BusinessEntity.Policy.EmailAddress OriginalEmailAddress { get; set; }
        public List<DiscountModel> Discounts { get; set; } = new List<DiscountModel>();

        public static DriverModel FromBusinessEntity(Driver entity)
        {
            // EmailAddress keeps the entity's own object, while OriginalEmailAddress is a new
            // object with the same Email and Priority, so changing fields on one leaves the other
            // unchanged. A null Discounts list becomes an empty list.
            return new DriverModel
            {
                UnitNumber = entity.DriverNumber,
                FirstName = entity.FirstName,
                MiddleName = entity.MiddleName,
                LastName = entity.LastName,
                BirthDate = entity.BirthDate,
                LicenseState = entity.DriverLicenseState,
                LicenseNumber = entity.DriverLicenseNumber,
                Relationship = entity.Relationship,
                MaritalStatus = entity.MaritalStatus,
                Status = entity.DriverStatus,
                Type = entity.DriverType,
                EmailAddress = entity.EmailAddress,
                OriginalEmailAddress = entity.EmailAddress is null ? null : new SyleVel.LorsaRio.Models.BusinessEntity.Policy.EmailAddress { Email = entity.EmailAddress.Email, Priority = entity.EmailAddress.Priority },
                Discounts = entity.Discounts?.Select(DiscountModel.FromBusinessEntity).ToList() ?? new List<DiscountModel>()
            };
        }
    }
}
