/*
 * Result of a login attempt: a success flag, a message and an AccountInfo in LoginInfo. Successful
 * defaults to false, and LoginInfo stays null unless the caller sets it.
 */
using System;
using SyleVel.Extensions;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SyleVel.Models.Account
{
    [DataContract( Namespace = "http://SyleVel.Models/Account/" )]
    [Serializable]
    public class LoginResponse
        : Root
    {
        public LoginResponse( )
            : base( )
        {
        }
        protected LoginResponse(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }

        [DataMember]
        public bool Successful { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public AccountInfo LoginInfo { get; set; }


    }
}
