namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IPermissionService
    {
        /// <summary>
        /// Reports current state without prompting the user.
        /// </summary>
        Task<bool> ArePushNotificationsEnabledAsync();
        
        /// <summary>
        /// Prompts the end user with a permission dialog.
        /// </summary>
        /// <returns>null if the user was not prompted; true if the prompt showed and they accepted;
        /// false if the prompt showed and the declined.</returns>
        Task<bool?> RequestPushNotificationPermissionAsync();
    }
}
