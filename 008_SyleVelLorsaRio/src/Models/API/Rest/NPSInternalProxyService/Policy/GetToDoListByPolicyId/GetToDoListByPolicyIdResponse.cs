/*
 * Wraps a to-do list lookup; unlike the other responses, Value is not nullable.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.GetToDoListByPolicyId
{
    /// <summary>
    /// Response for GetToDoListByPolicyId
    /// </summary>
    public class GetToDoListByPolicyIdResponse
    {
        #region  Public Properties
        public bool IsSuccessful { get; set; }
        public List<string>? Messages { get; set; }
        public TodosList Value { get; set; } = new TodosList();
        #endregion Public Properties
    }

    

    public class TodosList
    {
        public List<PolicyToDoInfo> Todos { get; set; } = new List<PolicyToDoInfo>();
    }


}
