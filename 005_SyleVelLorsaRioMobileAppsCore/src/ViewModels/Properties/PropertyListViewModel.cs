/*
 * Displays a list of property entries received through navigation and opens the coverage page for
 * one of them. Init takes the list from NavModel.Data only when it is a
 * List<PropertyInfoViewModel>. Any other data, or null, leaves Model unchanged, which means null
 * on first load. PropertyCoveragesCommand receives the tapped entry as its parameter and pushes
 * PropertyCoverageViewModel with that entry as the navigation argument.
 */
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Properties;

public class PropertyListViewModel : BaseViewModel
{
    private List<PropertyInfoViewModel> _model;

    public List<PropertyInfoViewModel> Model
    {
        get => _model;
        set
        {
            // List<T> does not override Equals, so this is a reference check. Assigning the same
            // list instance raises no notification, while a new list with equal contents does.
            if (Equals(_model, value))
            {
                return;
            }

            _model = value;
            this.RaisePropertyChanged(nameof(Model));
        }
    }

    private ReactiveCommand<PropertyInfoViewModel, Unit> _propertyCoveragesCommand;

    public ReactiveCommand<PropertyInfoViewModel, Unit> PropertyCoveragesCommand
    {
        get => _propertyCoveragesCommand;
        set
        {
            if (Equals(_propertyCoveragesCommand, value))
            {
                return;
            }

            _propertyCoveragesCommand = value;
            this.RaisePropertyChanged(nameof(PropertyCoveragesCommand));
        }
    }

    public PropertyListViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n,
                                 IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc) : base(l, essentials, p, n, m, c)
    {
        Title = "Property Details";

        PropertyCoveragesCommand = ReactiveCommand.CreateFromTask(async (PropertyInfoViewModel property) =>
        {
            await _navigationService.PushViewModel<PropertyCoverageViewModel>(property);
        });
    }

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        if (initData?.Data is List<PropertyInfoViewModel> vehicle)
        {
            Model = vehicle;
        }
    }
}
