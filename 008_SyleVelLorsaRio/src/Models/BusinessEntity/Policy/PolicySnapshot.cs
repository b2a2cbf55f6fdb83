/*
 * Plain policy ID, number and product triple with no change-tracking base class.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class PolicySnapshot
    {
        public int PolicyId { get; set; }
        public string PolicyNumber { get; set; }
        public string Product { get; set; }
    }
}
