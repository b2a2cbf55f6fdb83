/*
 * Declares the profile operations on a policy. These cover reading and saving phone numbers for
 * the policy or its drivers, saving driver email addresses, and setting marketing and outbound
 * opt-out flags. They also cover checking an agent's automated callout setting and reading, saving
 * and noting text campaign preferences. Most calls key on the numeric policy id; the callout check
 * keys on an agent id instead.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Profile
{
    public interface IProfileService
    {
        Task<ListResponse<PhoneNumberModel>> GetPhoneNumbersAsync(int policyId);

        Task<GenericResponse> UpdatePolicyPhoneNumbersAsync(int policyId, List<PhoneNumberModel> phoneNumbers);

        Task<GenericResponse> UpdateDriverPhoneNumbersAsync(int policyId, AuthenticatedUserModel user, List<PhoneNumberModel> phoneNumbers);

        Task<GenericResponse> UpdateDriverEmailAddressesAsync(int policyId, AuthenticatedUserModel user, List<DriverModel> drivers);

        /// <summary>
        /// Both opt-out setters take the acting employee number and user name along with the new
        /// flag value.
        /// </summary>
        Task<GenericResponse> UpdateMarketingOptOutAsync(int policyId, int employeeNumber, string userName, bool newValue);

        Task<GenericResponse> UpdateOutBoundOptOutAsync(int policyId, int employeeNumber, string userName, bool newValue);

        Task<ValueResponse<bool>> GetAllowAutomatedCalloutsAsync(int agentId);

        Task<ListResponse<OptOutModel>> GetTextCampaignPreferencesAsync(int policyId);

        Task<GenericResponse> SaveTextCampaignPreferenceAsync(int policyId, List<OptOutModel> TextPreferences);

        /// <summary>
        /// Returns a bare Task with no response object, so awaiting it gives only completion or a
        /// thrown exception.
        /// </summary>
        Task SendTextCampaignPolicyNotesAsync(
            int policyId, 
            int quoteNumber, 
            int employeeNumber,
            List<OptOutModel> textPreferences
        );
    }
}
