/*
 * Declares a disposable, change-notifying view-model for paperless enrolment. It holds an email
 * request model and offers initialize, enrol, confirm and decline steps, the last three reporting
 * success as a boolean.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress;

namespace SyleVel.LorsaRio.Shared.Client.Features.Paperless.Enroll
{
    public interface IPaperlessEnrollmentViewModel : IBaseViewModel, INotifyPropertyChanged, IDisposable
    {
        UpdateEmailAddressRequestModel RequestModel { get; set; }
        Task InitializeAsync();
        Task<bool> EnrollAsync();
        Task<bool> ConfirmAsync();
        Task<bool> DeclineAsync();
    }
}
