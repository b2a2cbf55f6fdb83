/*
 * Fetches notifications with one GET; the policy id, page and policy number all go into the query
 * string.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Notifications;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
public interface INotificationsApi
{
  [Get("/Notification/GetNotifications")]
  Task<ApiResponse<NotificationsResponse>> GetNotificationsAsync(int policyId, string popPage, string policyNumber);
}
