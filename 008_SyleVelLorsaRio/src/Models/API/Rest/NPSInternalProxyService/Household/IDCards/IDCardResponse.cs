/*
 * Carries an ID card result as a string named ByteArray, an untyped exception object, a
 * job-created flag and a job id.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.IDCards
{
    public class IDCardResponse
    {
        public string ByteArray { get; set; }
        public object Exception { get; set; }
        public bool JobCreated { get; set; }
        public string JobID { get; set; }
    }
}
