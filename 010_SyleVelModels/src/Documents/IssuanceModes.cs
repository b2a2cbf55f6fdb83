/*
 * Names issuance modes, each with a StringValue text equal to its member name; it has no
 * data-contract or Serializable attributes.
 */
using SyleVel.Attributes;

namespace SyleVel.Models.Documents
{
    public enum IssuanceModes
    {
        [StringValue("POS")]
        POS,
        [StringValue("NewBusiness")]
        NewBusiness,
        [StringValue("ESignature")]
        ESignature,
        [StringValue("IDCard")]
        IDCard,
        [StringValue("Endorsement")]
        Endorsement
    }
}
