/*
 * Options that name how much of a policy is loaded. CoreDetails is 1.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSGateway.Policy
{
    public enum PolicyLoadOption
    {
        Default     = 0x00000000,
        CoreDetails = 0x00000001,
        Full        = 0x00000000
    }
}
