/*
 * Shared base of the email, fax and postal requests, holding policy, endorsement, employee and
 * unit numbers and an isIVR flag.
 */
namespace SyleVel.LorsaRio.ExternalServices.Documents
{ 
    public class IDCardRequest
    {
        public int PolicyId { get; set; }
        public int EndorsementNumber { get; set; }
        public int EmployeeNumber { get; set; }
        public int UnitNumber { get; set; }
        public bool isIVR { get; set; }
    }
}
