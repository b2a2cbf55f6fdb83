/*
 * Carries a yes-or-no answer in Value next to the success flag and messages, and an unset Value
 * reads false.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.HasAME
{
    public class HasAMEResponse
    {
        #region  Public Properties
        public bool IsSuccessful { get; set; }
        public List<string>? Messages { get; set; }
        public bool Value { get; set; }
        #endregion Public Properties
    }
}
