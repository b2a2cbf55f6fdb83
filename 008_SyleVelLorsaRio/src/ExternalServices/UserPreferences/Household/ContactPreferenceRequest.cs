using System;

namespace SyleVel.LorsaRio.ExternalServices.UserPreferences.Household
{
    /// <summary>
    /// Plain contract with no attributes or validation.
    /// </summary>
    public class ContactPreferenceRequest
    {
        /// <summary>
        /// Endorsement Request
        /// </summary>
        public EndorsementRequest EndorsementRequest { get; set; }

        /// <summary>
        /// Policy id.
        /// </summary>
        public int PolicyId { get; set; }

        /// <summary>
        /// Endorsement number.
        /// </summary>
        public int EndmtNum { get; set; }

        /// <summary>
        /// Insured Primary Email.
        /// </summary>
        public string InsEmail { get; set; }

        /// <summary>
        /// Phone number.
        /// </summary>
        public Phonenumbers PhoneNumbers { get; set; }
    }

    /// <summary>
    /// Has no members, so it serializes as an empty JSON object.
    /// </summary>
    public class Phonenumbers
    {
        public Phonenumbers()
        {
        }
    }

    /// <summary>
    /// Plain contract; fields are unchecked.
    /// </summary>
    public class EndorsementRequest
    {
        /// <summary>
        /// Date effective
        /// </summary>
        public DateTime DateEffective { get; set; }

        /// <summary>
        /// The field allows to indicate the source of the user creation.
        /// For E-commerce eqpp_insurance_manage the client ID is efile.
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Requestor
        /// </summary>
        public string Requestor { get; set; }

        /// <summary>
        /// Printer option
        /// </summary>
        public string PrintOption { get; set; }

        /// <summary>
        /// employee number
        /// </summary>
        public int EmployeeNum { get; set; }
    }
}
