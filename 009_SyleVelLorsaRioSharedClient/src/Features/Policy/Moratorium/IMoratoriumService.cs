/*
 * Declares one check of whether a policy carries a physical damage restriction for a given vehicle
 * type, answered as a boolean response.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Moratorium
{
    public interface IMoratoriumService
    {
        Task<ValueResponse<bool>> HasPhysicalDamageRestrictionAsync(IPolicy policy, string vehicleType);
    }
}
