using System;
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using Microsoft.Maui;
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using static SyleVel.LorsaRio.MobileApps.Core.Constants;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.AccidentChecklist;
using SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide
{
    /// <summary>
    /// Collects the driver's name and phone, adds them to the request passed in on navigation, then
    /// either moves to service type selection or submits the request, depending on a feature flag.
    /// </summary>
    public class DriverContactInfoViewModel : PolicyBaseViewModel
    {
        /// <summary>
        /// Sent with every event logged here so that events can be told apart by the screen they
        /// came from.
        /// </summary>
        private Dictionary<string, string> _logDetails = new Dictionary<string, string>{ { "FromPage", "Roadside Driver Contact Page" } };
        
        private ReactiveCommand<Unit, Unit> _nextCommand;

        public ReactiveCommand<Unit, Unit> NextCommand
        {
            get => _nextCommand;
            set
            {
                if (Equals(_nextCommand, value))
                {
                    return;
                }

                _nextCommand = value;
                RaisePropertyChanged();
            }
        }
        
        private NsdCustomerServiceRequest customerServiceRequest;
        
        private ReactiveCommand<Unit, Unit> _accidentChecklistCommand;
        private ReactiveCommand<Unit, Unit> _call911Command;
        private ReactiveCommand<Unit, Unit> _logCallRoadsideNumberCommand;
        
        //Service
        private readonly Shared.Client.Features.RoadSideAssistance.IRoadSideService _roadSideService;
        
        public ReactiveCommand<Unit, Unit> AccidentChecklistCommand
        {
            get => _accidentChecklistCommand;
            set
            {
                if (Equals(_accidentChecklistCommand, value))
                {
                    return;
                }

                _accidentChecklistCommand = value;
                RaisePropertyChanged();
            }
        }

        public ReactiveCommand<Unit, Unit> Call911Command
        {
            get => _call911Command;
            set
            {
                if (Equals(_call911Command, value))
                {
                    return;
                }

                _call911Command = value;
                RaisePropertyChanged();
            }
        }

        public ReactiveCommand<Unit, Unit> LogCallRoadsideNumberCommand
        {
            get => _logCallRoadsideNumberCommand;
            set
            {
                if (Equals(_logCallRoadsideNumberCommand, value))
                {
                    return;
                }

                _logCallRoadsideNumberCommand = value;
                RaisePropertyChanged();
            }
        }

        private ValidatableObject<string> _phoneNumber;
        [Reactive]
        public ValidatableObject<string> PhoneNumber
        {
            get
            {
                return _phoneNumber;
            }

            set
            {
                if (Equals(_phoneNumber, value))
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _phoneNumber, value);
                RaisePropertyChanged();
            }
        }
        
        
        private ValidatableObject<string> _lastName;
        [Reactive]
        public ValidatableObject<string> LastName
        {
            get
            {
                return _lastName;
            }

            set
            {
                if (Equals(_lastName, value))
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _lastName, value);
                RaisePropertyChanged();
            }
        }

        private ValidatableObject<string> _firstName;
        [Reactive]
        public ValidatableObject<string> FirstName
        {
            get
            {
                return _firstName;
            }

            set
            {
                if (Equals(_firstName, value))
                {
                    return;
                }

                this.RaiseAndSetIfChanged(ref _firstName, value);
                RaisePropertyChanged();
            }
        }
        
        public DriverContactInfoViewModel(
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c,
            IDCardService idc,
            Shared.Client.Features.RoadSideAssistance.IRoadSideService rs
        ) : base(l, essentials, p, n, m, c, idc)
        {
            // Created before Init runs, because Init reads their values and then adds validation
            // rules to them.
            PhoneNumber = new ValidatableObject<string>();
            LastName = new ValidatableObject<string>();
            FirstName = new ValidatableObject<string>();
            
            Title = Resources.AppResources.RoadSideAssistanceTitle;
            
            NextCommand = ReactiveCommand.CreateFromTask(ExecuteContactInfoNextCommand);
            
            AccidentChecklistCommand = ReactiveCommand.CreateFromTask(async () => { await ExecuteAccidentChecklistCommand(); });
            Call911Command = ReactiveCommand.Create(ExecuteCall911Command);
            LogCallRoadsideNumberCommand = ReactiveCommand.Create(ExecuteLogCallRoadsideNumberCommand);

            _roadSideService = rs;
        }
        
        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);
            
            //if the passed data is NsdCustomerServiceRequest -> assign it
            if (initData.Data is NsdCustomerServiceRequest)
            {
                // The same object that was passed in is changed in place, so the caller's request
                // also gets the contact details.
                customerServiceRequest = initData.Data as NsdCustomerServiceRequest;

                try
                {
                    // The fields are still empty at this point, so this only gives the request a
                    // CustomerInfo that is not null; any failure is logged and does not stop the
                    // screen from opening.
                    customerServiceRequest.CustomerInfo = new NsdCustomerInfo
                    {
                        FirstName = FirstName.Value, LastName = LastName.Value, Phone = PhoneNumber.Value
                    };
                }
                catch (System.Exception e)
                {
                    LoggingService.LogException(e, null, true);
                }
            }
            
            //add validation rules
            AddValidationRules();
        }
        
        private async Task ExecuteContactInfoNextCommand()
        {
            // All three are validated before the results are combined, so every field shows its
            // message at once rather than stopping at the first failure.
            bool phoneNumberIsValid = PhoneNumber.Validate();
            bool firstNameIsValid = FirstName.Validate();
            bool lastNameIsValid = LastName.Validate();

            if (firstNameIsValid && lastNameIsValid && phoneNumberIsValid)
            {
                //add Customer Info to the request
                customerServiceRequest.CustomerInfo = new NsdCustomerInfo
                {
                    FirstName = FirstName.Value,
                    LastName = LastName.Value, 
                    Phone = PhoneNumber.Value,
                    SmsEnabled = "Yes"
                };
                
                //feature flag to check for day 1/day 2
                if (!await _featureManager.IsEnabledAsync("RoadsideDay2"))
                {
                    // With the flag off, nothing is sent to the server here; the request moves on
                    // to the service type screen.
                    LoggingService.LogEvent(LogEventNames.Roadside_Continue, _logDetails, true);
                    //forward to RoadSide Service Type POST D1
                    await _navigationService.PushViewModel<ServiceTypeViewModel>(customerServiceRequest);
                }
                else
                {
                    //update Dropoff location to inject Customer Info
                    if (customerServiceRequest.DropOffLocation != null)
                    {
                        // The drop-off name has no space between the first and last name, unlike
                        // the service location name below.
                        customerServiceRequest.DropOffLocation.Name = customerServiceRequest.CustomerInfo.FirstName+customerServiceRequest.CustomerInfo.LastName;
                        customerServiceRequest.DropOffLocation.Phone = customerServiceRequest.CustomerInfo.Phone;
                    }
                    
                    //update the serviceLocation collector with name and phone
                    customerServiceRequest.ServiceLocation.Name = customerServiceRequest.CustomerInfo.FirstName+" "+customerServiceRequest.CustomerInfo.LastName;
                    customerServiceRequest.ServiceLocation.Phone = customerServiceRequest.CustomerInfo.Phone;
                    
#if DEBUG
                    System.Console.WriteLine(JsonConvert.SerializeObject(customerServiceRequest));
#endif
                    
                    //show the loading indicator
                    await _popupHelper.ShowPopup(new PopUpConfigModel
                    {
                        Title = Resources.AppResources.RoadSideMapHelpWay,
                        Description = Resources.AppResources.RoadSideMapHelpWayBody,
                        DescriptionTextType = TextType.Text,
                        ButtonMode = PopUpButtonMode.NoButtons,
                        AllowBackgroundTapToClose = true
                    });
                    
                    //forward to RoadSide Service Type POST D2 with RoadSideService
                    var result = await _roadSideService.SubmitCustomerRequest(customerServiceRequest);

                    // On failure the user stays on this screen with the details still entered, so
                    // they can try again.
                    if (!result.Successful)
                    {
                        //manually close the loading indicator
                        //this MAY happen AFTER other competed tasks
                        //therefore popup may still play sometimes
                        HidePopup();
                        
                        //show error message
                        await _popupHelper.ShowPopup(new PopUpConfigModel
                        {
                            Title = "Error Occured", Description = "An Unexpected Error Occured Please Try Again Later", DescriptionTextType = TextType.Text, ButtonMode = PopUpButtonMode.OneButton,
                            AcceptAction = () =>  { HidePopup(); },
                            AcceptButtonTitle = "Ok", AllowBackgroundTapToClose = true}).ConfigureAwait(false);

                        return;
                    }
                    
                    //if no failure from REST call allow progress
                    Microsoft.Maui.Controls.Device.StartTimer(TimeSpan.FromSeconds(4), () =>
                    {
                        Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(async () =>
                        {
                            //close the loading indicator
                            HidePopup();
                            
                            await _navigationService.PushViewModel<RoadSideConfirmDropViewModel>(result.Value);
                        });
                        // Returning false stops the timer, so the callback runs only once.
                        return false;
                    });
                }
             
            }
            
            
        }
        
        private void AddValidationRules()
        {
            PhoneNumber.Validations.Add(
                new IsNotNullOrEmptyRule<string>
                {
                    ValidationMessage = AppResources.PhoneNumberRequired
                });
            
            PhoneNumber.Validations.Add(
                new IsLenghtValidRule<string> { ValidationMessage = AppResources.PhoneNumberRequired, MaximumLength = 14, MinimumLength = 14});
            
            FirstName.Validations.Add(
                new IsNotNullOrEmptyRule<string>
                {
                    ValidationMessage = AppResources.FirstNameRequired
                });
            
            LastName.Validations.Add(
                new IsNotNullOrEmptyRule<string>
                {
                    ValidationMessage = AppResources.LastNameRequired
                });
        }

        private void ExecuteCall911Command()
        {
            LoggingService.LogEvent(LogEventNames.Call_911_Click, _logDetails, true);
            _essentials.PlacePhoneCall("911");
        }
        
        private void ExecuteLogCallRoadsideNumberCommand()
        {
            LoggingService.LogEvent(LogEventNames.Call_RoadsideNumber_Click, _logDetails, true);
        }
        
        private async Task ExecuteAccidentChecklistCommand()
        {
            LoggingService.LogEvent(LogEventNames.Roadside_Checklist_Click, _logDetails, true);
            // Opens the checklist with no navigation data; the roadside request is not passed
            // along.
            await _navigationService.PushViewModel<AccidentChecklistViewModel>();
        }
    }
}
