/*
 * Backs the accident checklist screen: it sets the title and back button, chooses a brand-specific
 * prompt for calling an agent, and exposes the policy's firm id. Init runs base initialization
 * only when no Policy is loaded yet, then copies FirmId, or -1 when absent.
 */
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.AccidentChecklist;

public class AccidentChecklistViewModel : PolicyBaseViewModel
{
    /// <summary>
    /// Starts visible only for the Encompass brand.
    /// </summary>
    private bool showConfDialog = App.IsBrandEncompass;
    public bool ShowConfDialog
    {
        get => showConfDialog;
        set
        {
            if (showConfDialog == value) return;

            showConfDialog = value;
            this.RaisePropertyChanged(nameof(ShowConfDialog));
        }
    }

    /// <summary>
    /// -1 marks that no firm id is available.
    /// </summary>
    private int firmID = -1;
    public int FirmID
    {
        get => firmID;
        set
        {
            if (firmID == value) return;

            firmID = value;
            this.RaisePropertyChanged(nameof(FirmID));
        }
    }

    public string AutoAgentAccidentChecklistMessage
    {
        get
        {
            if (App.IsBrandEncompass)
            {
                return AppResources.CallEncompassAgentAccidentChecklistMessage;
            }
            else if (App.IsBrandBelmeTo)
            {
                return AppResources.CallBelmeToAgentAccidentChecklistMessage;
            }
            else if (App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
            {
                return AppResources.CallJALTARIXAgentAccidentChecklistMessage;
            }

            // Fallback prompt for any brand not matched above.
            return "Tap to call and speak with an agent:";
        }
    }

    public AccidentChecklistViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc) : base(l, essentials, p, n, m, c, idc)
    {
        Title = AppResources.MenuAccidentChecklist;
        IsBackButtonVisible = true;
    }

    public override async Task Init(NavModel initData)
    {
        // Skipped when Policy is already set, so an existing policy is kept and base
        // initialization is not repeated.
        if (this.Policy == null)
        {
          await base.Init(initData);
        }

        // Falls back to -1 both when Policy is still null after base Init and when it has no
        // FirmId.
        FirmID = Policy != null && Policy.FirmId.HasValue ? Policy.FirmId.Value : -1;
    }
}
