using System.Collections.ObjectModel;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.QuickPay;

/// <summary>
/// QuickPay and QuickDocs share one model for their login credentials.
/// </summary>
public interface IQuickPayLoginViewModel : IBaseViewModel
{
    QuickPayLoginRequestModel RequestModel { get; set; }

    /// <summary>
    /// The collection of apps associated with the policies for the user. DO NOT CHANGE THE TYPE!!!
    /// </summary>
    ObservableCollection<AppPlatformUrl> RelatedApps { get; set; }

    /// <summary>
    /// Tells the view model whether it is running on the HO site.
    /// </summary>
    bool IsHOSite { get; set; }
    
    /// <summary>
    /// Set when the customer has to register before signing in.
    /// </summary>
    bool NeedsToRegister { get; set; }
    
    /// <summary>
    /// Initializes the viewmodel by getting the list of apps for related policies, if any.
    /// </summary>
    void Initialize ();

    /// <summary>
    /// Logs the user into QuickPay
    /// </summary>
    Task<bool> LoginAsync(string appName = "");
    
    /// <summary>
    /// Logs the customer into QuickDocs.
    /// </summary>
    Task<bool> LoginDocsAsync(string appName = "");
}
