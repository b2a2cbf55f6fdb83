/*
 * Holds the state and actions a screen binds to for managing automatic payment: the editable
 * request, the draft days on offer, the installment list with its loading flag, and removal
 * warnings with a flag for whether removal is allowed. Submit, remove and welcome-letter calls
 * each report success as a bool.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.AutoPay
{
    public interface IAutoPayViewModel : IBaseViewModel
    {
        AutoPayRequestModel RequestModel { get; set; }

        /// <summary>
        /// A SortedSet keeps draft days unique and in ascending order; adding 15, 1 and 15 leaves
        /// 1, 15.
        /// </summary>
        SortedSet<int> AvailableDraftDays { get; }

        bool IsLoadingInstallments { get; set; }

        ObservableCollection<ScheduledInstallmentModel> Installments { get; set; }

        ObservableCollection<string> RemoveWarnings { get; set; }
        
        bool AllowRemoveAutoPay { get; set; }

        Task InitializeAsync();

        Task<bool> SubmitAutoPayAsync();

        Task<bool> RemoveAutoPayAsync();

        Task<bool> CreateAutoPayWelcomeLetterAsync();
    }
}
