/*
 * Drives the add-driver endorsement screen. InitializeAsync runs base initialization, loads six
 * lookup sets in one call and collects the policy's phone numbers into externalListProvider.list.
 * SubmitAsync combines the request model's own errors with a license check from the validation
 * service, saves state, copies the form into an AddDriverBundleRequest and sends it through the
 * endorsement service. The Show and Disable methods decide which questions appear, using the
 * policy's product version, the driver status and the age implied by the date of birth.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Features.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Validation;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements
{
    public class AddDriverViewModel : EndorsementViewModel
    {
        public AddDriverViewModel(StateManagerContainer stateManagerContainer, ILookupService lookupService, IServiceOrchestrator serviceOrchestrator, IValidationService validationService, IEndorsementService endorsementService, IApplicationUtilityService appUtilityService) :
            base(stateManagerContainer, lookupService, serviceOrchestrator, validationService, endorsementService, appUtilityService)
        {
            
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            ValueResponse<CommonLookupInfo> lookupResponse;
            // The CommonLookupOption values are combined with bitwise OR, so one request returns
            // all six option sets.
            lookupResponse = await _lookupService.GetCommonOptionsAsync(Policy.PolicyNumber, CommonLookupOption.RelationshipStatus
                                                                                            | CommonLookupOption.DriverStatus
                                                                                            | CommonLookupOption.Gender
                                                                                            | CommonLookupOption.MaritalStatus
                                                                                            | CommonLookupOption.DriverLicenseStatus
                                                                                            | CommonLookupOption.State);
            if (lookupResponse.Successful)
            {
                LookupInfo = lookupResponse.Value;
            }
            else
            {
                Messages = new ObservableCollection<string>(lookupResponse.Messages);
            }
            // The list is replaced rather than appended to, so running InitializeAsync again does
            // not duplicate numbers; each entry is FullNumber converted with ToString.
            externalListProvider.list = new System.Collections.Generic.List<string>();
            foreach(var item in Policy.AsPolicy().ContactInformation.PhoneNumbers)
            {
                externalListProvider.list.Add(item.FullNumber.ToString());
            }
        }

        public async Task<bool> SubmitAsync()
        {
            // The guard, together with the IsBusy = true that follows, keeps a second tap from
            // starting a parallel submit.
            if (IsBusy) return false;
            IsBusy = true;
            var isValid = !RequestModel.AddDriverRequestModel.HasErrors;

            // The license check runs even when HasErrors is already set. The third argument is the
            // current driver count plus one, so a policy with two drivers passes 3.
            var licenseValidationResponse = await _validationService.ValidateDriverLicenseAsync(RequestModel.AddDriverRequestModel.LicenseNumber, RequestModel.AddDriverRequestModel.LicenseState, Policy.AsPolicy().Drivers.Count + 1);
            if (!licenseValidationResponse.Value)
            {
                isValid = false;
                // The license service's messages replace any entry already stored for
                // LicenseNumber in ValidationResults.
                RequestModel.AddDriverRequestModel.ValidationResults[nameof(RequestModel.AddDriverRequestModel.LicenseNumber)] = licenseValidationResponse.Messages;
            }

            // The request is built and sent only when validation passed; otherwise the submit
            // stops here and IsBusy is released so the user can retry.
            if (!isValid)
            {
                IsBusy = false;
                return false;
            }
            // BundleKey is cast and QuoteNumber.Value is read from the request model, so
            // QuoteNumber must hold a value here.
            var request = new AddDriverBundleRequest((BundleKey)RequestModel.BundleKey, RequestModel.QuoteNumber.Value);

            if (isValid)
            {
                // State is saved before the request fields are copied and before the endorsement
                // call is made.
                await SaveStateAsync();

                request.DriverLicense.Number = RequestModel.AddDriverRequestModel.LicenseNumber;
                request.DriverLicense.Status = RequestModel.AddDriverRequestModel.LicenseStatus;
                request.DriverLicense.State = RequestModel.AddDriverRequestModel.LicenseState;
                request.DriverStatus = RequestModel.AddDriverRequestModel.DriverStatus;
                // DateOfBirth.Value needs all three birth parts to form a real date; otherwise
                // DateOfBirth is null and reading Value throws.
                request.BirthDate = RequestModel.AddDriverRequestModel.DateOfBirth.Value;
                request.Suffix = RequestModel.AddDriverRequestModel.Suffix;
                request.FirstName = RequestModel.AddDriverRequestModel.FirstName;
                request.MiddleName = RequestModel.AddDriverRequestModel.MiddleName;
                request.LastName = RequestModel.AddDriverRequestModel.LastName;
                request.Gender = RequestModel.AddDriverRequestModel.Gender;
                request.MaritalStatus = RequestModel.AddDriverRequestModel.MaritalStatus;
                request.MatureDriverCourseDate = RequestModel.AddDriverRequestModel.MatureDriverCourseDate;
                request.HasAccidents = RequestModel.AddDriverRequestModel.HasAccidentViolations;
                request.Relationship = RequestModel.AddDriverRequestModel.Relationship;
                request.IsAwayStudent = RequestModel.AddDriverRequestModel.StudentIsAway;
                request.IsGoodStudent = RequestModel.AddDriverRequestModel.IsGoodStudent;
                request.DoesWorkFromHome = RequestModel.AddDriverRequestModel.WorksFromHome.Value;
                // Phone and email are set on the request only when non-empty, so blank entries
                // leave the request's own values untouched.
                if (!String.IsNullOrEmpty(RequestModel.AddDriverRequestModel.PhoneNumber))
                {
                    request.PhoneNumber = RequestModel.AddDriverRequestModel.PhoneNumber;
                }
                if (!String.IsNullOrEmpty(RequestModel.AddDriverRequestModel.EmailAddress))
                {
                    request.Email = RequestModel.AddDriverRequestModel.EmailAddress;
                }
                
            }

            var response = await _endorsementService.AddDriverAsync(request);

            if (!response.Successful)
            {
                Messages = new ObservableCollection<string>(response.Messages);
            }

            // IsBusy stays true after a successful add, so later SubmitAsync calls return false at
            // once. On failure it is released and the API messages are shown.
            IsBusy = response.Successful;
            return IsBusy;

        }

        /// <summary>
        /// Both this and ShowMilitaryOrEMSQuestion compare ProductVersion exactly with "RAD5".
        /// </summary>
        public bool ShowWorkFromHomeQuestion()
        {
            return Policy.ProductVersion == "RAD5";

        }

        public bool ShowMilitaryOrEMSQuestion()
        {
            return Policy.ProductVersion == "RAD5";
        }

        public bool ShowIsGoodStudentQuestion()
        {
            // Shown from the driver's 16th birthday through the 24th birthday itself, measured
            // against the local DateTime.Today. On the day after turning 24, the date falls before
            // Today.AddYears(-24) and the question hides. A null date hides it too.
            if (RequestModel.AddDriverRequestModel.DateOfBirth != null 
                && RequestModel.AddDriverRequestModel.DateOfBirth >= DateTime.Today.AddYears(-24) 
                && RequestModel.AddDriverRequestModel.DateOfBirth <= DateTime.Today.AddYears(-16))
            {
                return true;
            }
            return false;
        }

        public bool ShowStudentIsAwayQuestion()
        {
            // Uses the same age window as the good-student question, but the question never shows
            // for product version "RAD6Value".
            if( Policy.ProductVersion != "RAD6Value")
            {
                if (RequestModel.AddDriverRequestModel.DateOfBirth != null
                    && RequestModel.AddDriverRequestModel.DateOfBirth >= DateTime.Today.AddYears(-24)
                    && RequestModel.AddDriverRequestModel.DateOfBirth <= DateTime.Today.AddYears(-16))
                {
                    return true;
                }
            }       
            return false;
        }

        public bool DisableStudentQuestions()
        {
            // Mirrors the request model, whose student flags read false unless DriverStatus is
            // exactly "Rated Driver".
            return !(RequestModel.AddDriverRequestModel.DriverStatus == "Rated Driver");
        }

        public bool ShowHadAccidentPreventionCourseQuestion()
        {
            // Shown once the driver is at least 55, meaning a date of birth on or before
            // Today.AddYears(-55), so from the 55th birthday on; a null date hides it.
            if (RequestModel.AddDriverRequestModel.DateOfBirth != null
                && RequestModel.AddDriverRequestModel.DateOfBirth <= DateTime.Today.AddYears(-55))
            {
                return true;
            }
            return false;
        }

        
    }
}
