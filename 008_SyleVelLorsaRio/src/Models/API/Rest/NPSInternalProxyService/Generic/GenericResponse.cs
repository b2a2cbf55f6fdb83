/*
 * Policy-plus-endorsement request and a response envelope whose Value type is chosen by the
 * caller.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Generic
{
    public class GenericRequest
    {
        public int PolicyId { get; set; }
        public int EndorsementNumber { get; set; }
    }

    public class GenericResponse<T>  {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
        public T Value { get; set; }
    }

    /// <summary>
    /// Fixes Value to bool, so yes/no results can use GenericResponse without a type argument.
    /// </summary>
    public class GenericResponse : GenericResponse<bool> {
    }
}
