/*
 * Holds one login account's identity, contact, password and audit data, and builds it from a
 * ModelBase XML element. AccountInfoExtensions.ParseXml checks the element with IsValidElement and
 * only then calls the internal XML constructor. That constructor checks again, maps the Type
 * attribute to an AccountType, copies each underscore-prefixed child element into a property, and
 * finally calls the inherited ResetDirty. The DataContract and Serializable attributes, with the
 * protected SerializationInfo constructor, let the same object travel through data-contract or
 * ISerializable-style serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SyleVel.Extensions;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SyleVel.Models.Account
{
    [DataContract( Namespace = "http://SyleVel.Models/Account/" )]
    [Serializable]
    public class AccountInfo
        : Root
    {
        #region CONSTRUCTORS
        public AccountInfo( )
            : base( )
        {
        }

        /// <summary>
        /// Callers normally reach this through ParseXml. If an element fails IsValidElement, every
        /// property keeps its type default, and ResetDirty still runs on both paths.
        /// </summary>
        internal AccountInfo( XElement xml )
            : this( )
        {
            if ( AccountInfoExtensions.IsValidElement( xml ) )
            {
                // Cutoff shared by the two date checks below: a parsed password-change or
                // last-update date earlier than it is replaced with null.
                var anEarlyAgencyPasswordDateTime = new DateTime( 2000, 1, 1 );

                var type = xml.AttributeValue( "Type" );

                // The match ignores case, so "agentlogins" also yields Agent. Any Type value other
                // than the two names checked here falls through to HR.
                if ( "InsuredLogins".Equals( type, StringComparison.OrdinalIgnoreCase ) )
                {
                    this.AccountType = AccountType.Insured;
                }
                else if ( "AgentLogins".Equals( type, StringComparison.OrdinalIgnoreCase ) )
                {
                    this.AccountType = AccountType.Agent;
                }
                else
                {
                    this.AccountType = AccountType.HR;
                }

                // When ParseBy yields no value, GetValueOrDefault turns it into 0 or false, so
                // these properties cannot tell an absent value from a real zero or false. The
                // string fields below are copied as FirstValue returns them.
                AgentId = xml.Elements( "_AgtID" ).FirstValue( ).ParseBy<Int32>( Int32.TryParse ).GetValueOrDefault( );
                EmployeeNumber = xml.Elements( "_EmployeeNum" ).FirstValue( ).ParseBy<Int32>( Int32.TryParse ).GetValueOrDefault( );
                AccountDisabled = xml.Elements( "_blnDisableAccount" ).FirstValue( ).ParseBy<Boolean>( Boolean.TryParse ).GetValueOrDefault( );
                UserName = xml.Elements( "_UserName" ).FirstValue( );
                Password = xml.Elements( "_Password" ).FirstValue( );
                FirstName = xml.Elements( "_FirstName" ).FirstValue( );
                LastName = xml.Elements( "_LastName" ).FirstValue( );
                EmailAddress = xml.Elements( "_eMailAddr" ).FirstValue( );
                Company = xml.Elements( "_Company" ).FirstValue( );
                DefaultAgentId = xml.Elements( "_DefaultAgt" ).FirstValue( ).ParseBy<Int32>( Int32.TryParse ).GetValueOrDefault( );
                // Dates keep ParseBy's nullable result instead of defaulting, so a date with no
                // value stays null.
                PasswordChangeDate = xml.Elements( "_pwdChangeDate" ).FirstValue( ).ParseBy<DateTime>( DateTime.TryParse );
                if ( PasswordChangeDate != null && PasswordChangeDate.Value < anEarlyAgencyPasswordDateTime )
                {
                    PasswordChangeDate = null;
                }
                // CreatedDate gets no cutoff check, unlike the dates just above and below it.
                CreatedDate = xml.Elements( "_dateCreated" ).FirstValue( ).ParseBy<DateTime>( DateTime.TryParse );
                LastUpdateDate = xml.Elements( "_DateUpdated" ).FirstValue( ).ParseBy<DateTime>( DateTime.TryParse );
                if ( LastUpdateDate != null && LastUpdateDate.Value < anEarlyAgencyPasswordDateTime )
                {
                    LastUpdateDate = null;
                }
                PasswordQuestion = xml.Elements( "_PasswordQuestion" ).FirstValue( );
                PasswordAnswer = xml.Elements( "_PasswordAnswer" ).FirstValue( );
            }
            ResetDirty( );
        }

        protected AccountInfo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            :base(info, context)
        {

        }

        #endregion CONSTRUCTORS

        #region PUBLIC PROPERTIES

        [DataMember]
        public AccountType AccountType { get; set; }
        [DataMember]
        public Int32 AgentId { get; set; }
        [DataMember]
        public Int32 EmployeeNumber { get; set; }
        [DataMember]
        public Boolean AccountDisabled { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public string FirstName { get; set; }
        [DataMember]
        public string LastName { get; set; }
        [DataMember]
        public string EmailAddress { get; set; }
        [DataMember]
        public string Company { get; set; }
        [DataMember]
        public Int32 DefaultAgentId { get; set; }
        [DataMember]
        public Nullable<DateTime> PasswordChangeDate { get; set; }
        [DataMember]
        public Nullable<DateTime> CreatedDate { get; set; }
        [DataMember]
        public Nullable<DateTime> LastUpdateDate { get; set; }
        [DataMember]
        public string LastUpdateUserName { get; set; }
        [DataMember]
        public string PasswordQuestion { get; set; }
        [DataMember]
        public string PasswordAnswer { get; set; }
        [DataMember]
        public int OffAccCode { get; set; }
        #endregion PUBLIC PROPERTIES
    }

    public static class AccountInfoExtensions
    {
        /// <summary>
        /// Returns null rather than throwing when the element is not an account element, so callers
        /// must check the result before use.
        /// </summary>
        public static AccountInfo ParseXml( XElement xml )
        {
            if ( IsValidElement( xml ) )
            {
                return new AccountInfo( xml );
            }
            return null;
        }

        /// <summary>
        /// Requires a non-null element, because xml.Name is read directly. The element must be
        /// named ModelBase in any letter case, and its AltModelAssembly attribute must equal either
        /// accepted name, compared case-insensitively. The Type attribute plays no part here; only
        /// the constructor's mapping uses it.
        /// </summary>
        public static bool IsValidElement( XElement xml )
        {
            return (
            string.Equals( xml.Name.LocalName, "ModelBase", StringComparison.OrdinalIgnoreCase )
            && (
               string.Equals( xml.AttributeValue( "AltModelAssembly" ), "GrandCentral", StringComparison.OrdinalIgnoreCase )
               || string.Equals( xml.AttributeValue( "AltModelAssembly" ), "GrandCentral2", StringComparison.OrdinalIgnoreCase ) )
            );
        }
    }
}
