/*
 * A HashId and HashValue pair, listed in SubDataInfo.HashSets.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class SubDataHash
    {
        public string HashId { get; set; }
        public string HashValue { get; set; }
    }
}
