/*
 * Collects and validates the input for changing a policy's email address, then reduces it to the
 * request entity sent to the server. Each validated property goes through SetProperty and, only
 * when the value actually changed, through ValidateProperty, so the data-annotation rules on
 * EmailAddress and ConfirmEmailAddress run as values are entered. The view model fills the session
 * fields (policy number, username, employee number, policy id) before submission. ToBusinessEntity
 * then keeps only the email address and policy number.
 */
using System.Collections.Generic; 
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using System.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Models;
using Strings = SyleVel.LorsaRio.Shared.Client.Resources.Strings;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity;
 

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress
{
    public class UpdateEmailAddressRequestModel : ValidatableObject, IToBusinessEntity<UpdateEmailRequest> 
    {
		
        #region Policy Number 

        private string _policyNumber;
        /// <summary>
        /// PolicyNumber
        /// </summary>
        public string PolicyNumber
        {
            get { return _policyNumber; }
            set
            {
                // SetProperty returns true only when the stored value changed, so assigning the
                // same value again skips validation.
                if (SetProperty(ref _policyNumber, value))
                {
                    ValidateProperty(value);
                }
            }
        }
        #endregion


        #region Email Address 

        /// <summary>
        /// EmailAddress must be present and must pass the EmailAddress format check; its error
        /// texts come from the Strings resources.
        /// </summary>
        private string _emailAddress;
        /// <summary>
        /// Email Address 
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(Strings.Validation_UpdateEmailAddressRequestModel_EmailAddressRequired),  ErrorMessageResourceType = typeof(Strings))]
        [EmailAddress(ErrorMessageResourceName = nameof(Strings.Validation_UpdateEmailAddressRequestModel_EmailAddressValid), ErrorMessageResourceType = typeof(Strings))]
        public string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                if (SetProperty(ref _emailAddress, value))
                {
                    ValidateProperty(value);
                }
            }
        }
        #endregion
        #region Confirm Email Address 

        /// <summary>
        /// ConfirmEmailAddress is required and is checked against EmailAddress through
        /// CompareProperty, so a mismatch surfaces as a validation error on this property.
        /// </summary>
        private string _confirmEmailAddress;
        /// <summary>
        /// Confirm Email Address 
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(Strings.Validation_UpdateEmailAddressRequestModel_ConfirmEmailAddressRequired),  ErrorMessageResourceType = typeof(Strings))]
        [CompareProperty(nameof(EmailAddress), ErrorMessageResourceName = nameof(Strings.Validation_UpdateEmailAddressRequestModel_ConfirmEmailAddressCompareProperty), ErrorMessageResourceType = typeof(Strings))]
        public string ConfirmEmailAddress
        {
            get { return _confirmEmailAddress; }
            set
            {
                if (SetProperty(ref _confirmEmailAddress, value))
                {
                    ValidateProperty(value);
                }
            }
        }
        #endregion

        #region Session Detail
        #region Username

        private string _username;
        public string Username
        {
            get { return _username; }
            set
            {
                if (SetProperty(ref _username, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        #endregion

        #region employee number

        private int _employeeNumber;
        public int EmployeeNumber
        {
            get { return _employeeNumber; }
            set
            {
                if (SetProperty(ref _employeeNumber, value))
                {
                    ValidateProperty(value);
                }
            }
        }
        #endregion
        #region  PolicyId
        private int _policyId;
        public int PolicyId
        {
            get { return _policyId; }
            set
            {
                if (SetProperty(ref _policyId, value))
                {
                    ValidateProperty(value);
                }
            }
        }
        #endregion
        #endregion
 
        #region Phone Numbers
        /// <summary>
        /// PhoneNumbers is set without validation and is not part of the request entity.
        /// </summary>
        private List<PhoneNumber> _phoneNumbers;
        public List<PhoneNumber> PhoneNumbers { 
            get => _phoneNumbers; 
            set => SetProperty(ref _phoneNumbers, value); 
        }
		#endregion 

        public UpdateEmailRequest ToBusinessEntity()
        {
            return new UpdateEmailRequest
            {

                EmailAddress = EmailAddress.Trim(),
 
                PolicyNumber = PolicyNumber.Trim()
            };
        }

    }
}
