/*
 * Form values for generating a card. IsIVR starts true, unlike the send requests, which set it
 * false.
 */
namespace SyleVel.LorsaRio.Shared.Client.Features.IdCards.Download
{
    public class GenerateIdCardRequestModel
    {
        public int PolicyId { get; set; }
        public int EndorsementNumber { get; set; }
        public int EmployeeNumber { get; set; }
        public int UnitNumber { get; set; }
        public bool IsIVR { get; set; } = true;
    }
}
