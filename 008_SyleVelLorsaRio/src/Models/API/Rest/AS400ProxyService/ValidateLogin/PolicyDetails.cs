/*
 * Request and response shapes for login validation. The request carries a user name and password.
 * The response carries a success flag, error text, a user id and a policy list.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.AS400ProxyService.ValidateLogin
{
    using System.Collections.Generic;

    public class ValidateLoginRequest
    {
        public virtual string UserName { get; set; }

        public virtual string Password { get; set; }
    }

    public class ValidateLoginResponse
    {
        public virtual bool LoginSuccess { get; set; }

        public virtual string Error { get; set; }

        /// <summary>
        /// Nothing initializes this list, so it is null until it is assigned.
        /// </summary>
        public virtual List<PolicyDetails> Policies { get; set; }

        public virtual string UserId { get; set; }
    }
}
