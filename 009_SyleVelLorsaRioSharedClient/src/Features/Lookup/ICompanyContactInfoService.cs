/*
 * Declares one lookup that returns a string for a given rate manual number.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Lookup
{
    public interface ICompanyContactInfoService
    {
        Task<ValueResponse<string>> Get(int rateManual);
    }
}
