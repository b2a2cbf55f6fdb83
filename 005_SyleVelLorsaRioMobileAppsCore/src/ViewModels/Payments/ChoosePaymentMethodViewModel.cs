/*
 * Drives the screen where a user picks a saved payment method for a policy before paying. Init
 * takes the title, policy and a warning flag from navigation data. Each time the view appears,
 * SetupUI reads the session's "PaymentState", loads the saved methods, filters and trims them, and
 * sets default flags. Commands select a method, delete one after a confirmation popup, add a new
 * one, go back, or continue. Continuing writes the chosen method back into "PaymentState" before
 * pushing the submission screen, so SetupUI and NavigateToPaymentSubmission share that session
 * key.
 */
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using static SyleVel.LorsaRio.MobileApps.Core.Constants;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments
{
    public class ChoosePaymentMethodViewModel : PaymentBaseViewModel
    {
        #region Private Variables

        private PaymentMethodModel _paymentMethod = new PaymentMethodModel();
        private ObservableCollection<PaymentMethodModel> _paymentMethods;
        private PaymentMethodModel _selectedPaymentMethod;
        private PaymentModel _billingState;
        private PaymentMethodModel _paymentMethodDeletePending;
        private bool _hasSavedPayments;

        #endregion

        #region Public Properties

        public PaymentMethodModel PaymentMethod
        {
            get => _paymentMethod;
            set
            {
                if (Equals(_paymentMethod, value))
                {
                    return;
                }

                _paymentMethod = value;
                this.RaisePropertyChanged(nameof(PaymentMethod));
            }
        }

        public ObservableCollection<PaymentMethodModel> PaymentMethods
        {
            get => _paymentMethods;
            set
            {
                if (Equals(_paymentMethods, value))
                {
                    return;
                }

                _paymentMethods = value;
                // MaxSavedMethods depends on this collection's count, so it is re-notified
                // whenever the collection instance is replaced.
                this.RaisePropertyChanged(nameof(MaxSavedMethods));
                this.RaisePropertyChanged(nameof(PaymentMethods));
            }
        }

        [Reactive]
        public PaymentMethodModel SelectedPaymentMethod
        {
            get => _selectedPaymentMethod;
            set
            {
                // Returning early on an equal value means no change notifications are raised when
                // the same method is selected again.
                if (Equals(_selectedPaymentMethod, value))
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _selectedPaymentMethod, value);
                this.RaisePropertyChanged(nameof(SelectedPaymentMethod));
            }
        }

        [Reactive]
        public PaymentModel BillingState
        {
            get => _billingState;
            set
            {
                if (Equals(_billingState, value))
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _billingState, value);
                this.RaisePropertyChanged(nameof(BillingState));
            }
        }

        [Reactive]
        public PaymentMethodModel PaymentMethodDeletePending
        {
            get => _paymentMethodDeletePending;
            set
            {
                if (Equals(_paymentMethodDeletePending, value))
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _paymentMethodDeletePending, value);
                this.RaisePropertyChanged(nameof(PaymentMethodDeletePending));
            }
        }

        [ObservableAsProperty]
        public bool MaxSavedMethods => HasSavedPayments && PaymentMethods?.Count() >= 2;

        [Reactive]
        public bool HasSavedPayments
        {
            get => _hasSavedPayments;
            set
            {
                if (_hasSavedPayments == value)
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _hasSavedPayments, value);
                // HasSavedPayments is one operand of MaxSavedMethods, so that derived value is
                // re-raised alongside it.
                this.RaisePropertyChanged(nameof(MaxSavedMethods));
                this.RaisePropertyChanged(nameof(HasSavedPayments));
            }
        }

        [Reactive]
        private bool _allPaymentMethodsExpired { get; set; } = false;

        /// <summary>
        /// Defaults to true. Init may override it from navigation data, and
        /// NavigateToPaymentSubmission passes it on to the submission screen.
        /// </summary>
        private bool _displayLessThanFullAmountWarning { get; set; } = true;
        
        public ReactiveCommand<Unit, Unit> AddPaymentMethodCommand { get; set; }

        public ReactiveCommand<Unit, Unit> NextCommand { get; set; }

        public ReactiveCommand<PaymentMethodModel, Unit> PaymentSelectedCommand { get; set; }
        public ReactiveCommand<PaymentMethodModel, Unit> DeletePaymentMethodCommand { get; set; }
        public ReactiveCommand<Unit, Unit> OnBackButtonCommand;

        #endregion

        #region Constructor

        public ChoosePaymentMethodViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            // && binds tighter than ||, so this reads as (hasSavedPayments && selectedPayment !=
            // null) || allExpired. For example, with nothing selected and every method expired,
            // Next is still enabled and leads to the add-method screen.
            var canExecuteNext = this.WhenAnyValue(
                  x => x.HasSavedPayments,
                  x => x.SelectedPaymentMethod,
                  x => x._allPaymentMethodsExpired,
                  (hasSavedPayments, selectedPayment, allExpired) => hasSavedPayments && selectedPayment != null || allExpired
                 );

            NextCommand = ReactiveCommand.CreateFromTask(NavigateToPaymentSubmission, canExecuteNext);
            PaymentSelectedCommand = ReactiveCommand.Create<PaymentMethodModel>(PaymentSelected);
            AddPaymentMethodCommand = ReactiveCommand.CreateFromTask(NavigateToAddNewPaymentMethod);
            DeletePaymentMethodCommand = ReactiveCommand.Create<PaymentMethodModel>(DeletePaymentMethod);
            OnBackButtonCommand = ReactiveCommand.CreateFromTask(ExecuteBackButtonCommandAsync);
        }

        #endregion

        #region Public Methods

        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);

            Title = "Make A Payment";
            // Without navigation data the default title stays and no policy is set.
            if (initData == null)
            {
                return;
            }

            Title = !string.IsNullOrWhiteSpace(initData.Title) ? initData?.Title : Title;
            CurrentPolicy = (PolicyModel)initData.Policy;

            // The flag is read only from a string-keyed dictionary. The value is cast directly to
            // bool, so a non-bool value under this key throws.
            if (initData.Data != null && initData.Data is Dictionary<string, object>)
            {
                var data = (Dictionary<string, object>)initData.Data;

                if (data.ContainsKey("DisplayLessThanFullAmountWarning"))
                {
                    _displayLessThanFullAmountWarning = (bool)data["DisplayLessThanFullAmountWarning"];
                }
            }
        }


        /// <summary>
        /// Runs on every appearance, so the list reloads when the user comes back from the add or
        /// submit screens. Because the method is async void, its caller cannot observe failures
        /// from SetupUI.
        /// </summary>
        public override async void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            await SetupUI();
        }

        #endregion

        #region Private Methods

        private async Task ExecuteBackButtonCommandAsync()
        {
            LoggingService.LogEvent(LogEventNames.Payments_Home_Click);
            await _navigationService.PopViewModel();
        }

        private async Task SetupUI()
        {
            //Get the Payment State
            BillingState = await _stateManagerContainer.Session.GetAsync<PaymentModel>("PaymentState");
            // Saved methods are looked up by the root policy number, not by the current policy's
            // own number.
            var paymentMethodResponse = await _paymentMethodsService.GetSavedPaymentMethodsAsync(CurrentPolicy.GetRootPolicyNumber());
            
            if (paymentMethodResponse != null && paymentMethodResponse.Successful)
            {
                var paymentMethods = paymentMethodResponse.Items.ToList();
                
                // A method held in the session with a routing number is put at the front, so the
                // just-used eCheck shows beside the saved ones.
                if (BillingState?.Method?.RoutingNumber != null) //On navigating from payment to this page, if eCheck method was used just now
                {
                    //then the billing state would have saved the payment method in the session, displaying that method as well
                    paymentMethods.Insert(0, BillingState?.Method);
                }

                var eCheckAllowed = await _stateManagerContainer.Session.GetAsync<bool>("ECheckPaymentCacheName");
                if (!eCheckAllowed)
                {
                    // When eChecks are not allowed, only "card" entries are kept. This also drops
                    // the session method inserted above unless its type is "card".
                    paymentMethods = paymentMethods.Where(pm => pm.Type == "card").ToList();
                }

                // The existing collection is emptied first, so the old rows clear even when no new
                // list replaces it.
                PaymentMethods?.Clear();
                if (paymentMethods?.Any() == true)
                {
                    // Default methods sort first, duplicates are removed, and at most two are
                    // kept. For example, with methods A, B and a default C, the list shows C then
                    // A.
                    PaymentMethods = new ObservableCollection<PaymentMethodModel>(paymentMethods.OrderByDescending(w => w.SetAsDefault).Distinct().Take(2));
                    HasSavedPayments = true;
                    // The expiry check and the default-flag changes are queued to the UI thread.
                    // They can run after SetupUI has already returned.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        _allPaymentMethodsExpired = PaymentMethods?.All(x => x.IsExpired.GetValueOrDefault()) ?? false;
                        if (_allPaymentMethodsExpired)
                        {
                            // When every shown method is expired, default flags are cleared and
                            // the whole filtered list is shown, not just the trimmed two, so more
                            // than two rows can appear.
                            paymentMethods.ForEach(x => x.SetAsDefault = false);
                            PaymentMethods = new ObservableCollection<PaymentMethodModel>(paymentMethods);
                        }
                        else
                        {
                            // Not every shown method is expired here, so FirstOrDefault finds one
                            // with IsExpired false or null and marks it as default.
                            PaymentMethods.FirstOrDefault(s => s.IsExpired is false or null).SetAsDefault = true;
                        }
                    });
                }
                else
                {
                    // With no methods left after filtering, Next stays disabled unless all methods
                    // were found expired.
                    HasSavedPayments = false;
                }
            }
        }

        private void PaymentSelected(PaymentMethodModel model)
        {
            SelectedPaymentMethod = model;
        }

        private async Task NavigateToAddNewPaymentMethod()
        {
            LoggingService.LogEvent(LogEventNames.Make_Payment_New_Method);
            await _navigationService.PushViewModel<AddPaymentMethodViewModel>(new NavModel { Title = Title, Data = CurrentPolicy });
        }

        private void DeletePaymentMethod(PaymentMethodModel model)
        {
            // Nothing is deleted until Accept is pressed. Cancel only hides the popup, and with
            // AllowBackgroundTapToClose set, tapping outside it also dismisses it.
            _popUpHelper.ShowPopup(new PopUpConfigModel
            {
                Title = "Confirm Deletion",
                Description = "Are you sure you want to delete this payment method?",
                DescriptionTextType = TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.TwoButtons,
                DeclineAction = HidePopup,
                DeclineButtonTitle = "Cancel",
                AcceptAction = async () =>
                {
                    // The delete call receives both the policy and the chosen model; the result
                    // decides whether the list row goes.
                    var deleteResponse = await _paymentMethodsService.DeleteSavedPaymentMethodAsync(CurrentPolicy, model);

                    if (deleteResponse.Successful)
                    {
                        // The row is removed only after the server confirms. The popup closes
                        // either way, and MaxSavedMethods is re-notified after removal.
                        PaymentMethods.Remove(model);
                        // Deleting the last row sets HasSavedPayments to false, which disables
                        // Next unless the expired flag is set.
                        HasSavedPayments = PaymentMethods.Any();
                        this.RaisePropertyChanged(nameof(MaxSavedMethods));
                    }
                    
                    HidePopup();
                },
                AcceptButtonTitle = "Delete",
                AllowBackgroundTapToClose = true
            });
        }

        private async Task NavigateToPaymentSubmission()
        {
            // With every method expired there is nothing to pay with, so Next opens the same
            // add-method screen as AddPaymentMethodCommand.
            if (_allPaymentMethodsExpired)
            {
                await _navigationService.PushViewModel<AddPaymentMethodViewModel>(new NavModel { Title = Title, Data = CurrentPolicy });
            }
            else
            {
                // The selection is written into the payment state loaded by SetupUI, so other
                // details already held in that state carry forward.
                BillingState.Method = SelectedPaymentMethod;

                var dataObj = new Dictionary<string, object>
                {
                    {"DisplayLessThanFullAmountWarning", _displayLessThanFullAmountWarning }
                };

                // The session is updated before navigating so the submission screen finds the
                // chosen method under "PaymentState".
                await _stateManagerContainer.Session.SetAsync("PaymentState", BillingState);
                await _navigationService.PushViewModel<SubmitPaymentViewModel>(new NavModel { Title = Title, Policy = CurrentPolicy, Data = dataObj});
            }
        }

        #endregion
    }
}
