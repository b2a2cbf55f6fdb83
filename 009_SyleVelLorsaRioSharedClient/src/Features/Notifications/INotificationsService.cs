/*
 * Declares one call that lists notifications for a policy identified by both number and id, with
 * an eSignRedirect string passed along.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Models.BusinessEntity;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Notifications
{
    public interface INotificationsService
    {
        Task<ListResponse<NotificationModel>> GetNotificationsAsync(string policyNumber, int policyId, string eSignRedirect);
    }
}
