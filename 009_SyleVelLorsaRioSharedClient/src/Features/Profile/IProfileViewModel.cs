/*
 * Holds the state a profile screen binds to. This includes three fixed phone slots, each paired
 * with its campaign opt-outs, and further drivers held as driver, phone and opt-out triples. It
 * also holds an email change request and three consent flags. The interface extends IDisposable,
 * so its owner should dispose it when done.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress;

namespace SyleVel.LorsaRio.Shared.Client.Features.Profile
{
    public interface IProfileViewModel : IBaseViewModel, IDisposable
    {
        PhoneNumberModel Phone1 { get; set; }

        OptOutModel Phone1Campaigns { get; set; }

        PhoneNumberModel Phone2 { get; set; }

        OptOutModel Phone2Campaigns { get; set; }

        PhoneNumberModel Phone3 { get; set; }

        OptOutModel Phone3Campaigns { get; set; }

        /// <summary>
        /// Each tuple keeps a driver together with that driver's phone and opt-out data, so the
        /// three stay in step when edited.
        /// </summary>
        List<(DriverModel, PhoneNumberModel, OptOutModel)> AdditionalDrivers { get; set; }

        /// <summary>
        /// Has the same triple shape as AdditionalDrivers but no setter, so only the implementation
        /// decides its contents.
        /// </summary>
        List<(DriverModel, PhoneNumberModel, OptOutModel)> DisplayedDrivers { get; }

        UpdateEmailAddressRequestModel EmailAddressRequestModel { get; set; }

        bool MarketingConsent { get; set; }

        bool ServiceConsent { get; set; }
        bool AutomatedCallouts { get; set; }

        bool DisplayAdditionalDrivers { get; }

        Task InitializeAsync();

        /// <summary>
        /// Calls the service to update user profile.
        /// </summary>
        /// <returns>True upon success; otherwise false.</returns>
        Task<bool> SubmitAsync();

        void TogggleDisplayAdditionalDrivers();
    }
}
