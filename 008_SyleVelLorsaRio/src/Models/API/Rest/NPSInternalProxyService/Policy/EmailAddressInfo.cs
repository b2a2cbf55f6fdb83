/*
 * One email record with type, owning unit, priority and active flag. The address text appears
 * twice, as EmailAddress and Address. The id appears twice, as int EmailId and string
 * EmailAddressId.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class EmailAddressInfo
    {
        public int? EmailId { get; set; }
        public string EmailAddress { get; set; }
        public string EmailType { get; set; }
        public int? UnitId { get; set; }
        public string UnitType { get; set; }
        public int? Priority { get; set; }
        public bool? IsActive { get; set; }
        public string Type { get; set; }
        public string Address { get; set; }
        public string PersonId { get; set; }
        public string EmailAddressId { get; set; }
        /// <summary>
        /// GoPaperless is a plain bool, so it reads false when unset.
        /// </summary>
        public bool GoPaperless { get; set; }
    }
}
