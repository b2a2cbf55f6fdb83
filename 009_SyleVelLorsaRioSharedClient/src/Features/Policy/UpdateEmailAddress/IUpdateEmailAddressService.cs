/*
 * Declares one call that submits an email address change request and returns a generic response.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress
{
    public interface IUpdateEmailAddressService
    {
        Task<GenericResponse> UpdateEmailAddressAsync(UpdateEmailAddressRequestModel request);
    }
}
