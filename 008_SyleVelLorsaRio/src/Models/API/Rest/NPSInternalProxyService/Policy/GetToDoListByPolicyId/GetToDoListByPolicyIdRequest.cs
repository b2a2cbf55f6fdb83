/*
 * Holds only the integer policy id for a to-do list lookup, which is 0 until set.
 */
using SyleVel.LorsaRio.Models;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.GetToDoListByPolicyId
{
    /// <summary>
    /// Request for GetToDoListByPolicyId
    /// </summary>
    public class GetToDoListByPolicyIdRequest
    {
        public int PolicyId { get; set; }
    }
}
