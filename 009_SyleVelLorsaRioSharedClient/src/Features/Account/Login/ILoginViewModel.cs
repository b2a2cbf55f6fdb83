using System.Collections.ObjectModel;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Login;

/// <summary>
/// RequestModel holds the credentials to submit.
/// </summary>
public interface ILoginViewModel : IBaseViewModel
{
    /// <summary>
    /// This model carries the credentials that LoginAsync sends.
    /// </summary>
    LoginRequestModel RequestModel { get; set; }
    
    /// <summary>
    /// The collection of apps associated with the policies for the user. DO NOT CHANGE THE TYPE!!!
    /// </summary>
    ObservableCollection<AppPlatformUrl> RelatedApps { get; set; }
    
    /// <summary>
    /// Contains preliminary data needed to render the component.
    /// </summary>
    Task InitializeAsync ();
    
    /// <summary>
    /// Logs a user in.
    /// </summary>
    /// <param name="appName">The application name of the current client.</param>
    Task<bool> LoginAsync(string appName = "");
}
