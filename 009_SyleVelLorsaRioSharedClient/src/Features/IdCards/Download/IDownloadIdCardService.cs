/*
 * Declares ID-card generation for a policy and employee, and a separate download keyed by a Guid
 * job id.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.IDCards;
using System;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.IdCards.Download
{
    public interface IDownloadIdCardService
    {
        /// <summary>
        /// unitNumber and endorsementNumber default to zero when omitted.
        /// </summary>
        Task<ValueResponse<GeneratedIdCardModel>> GenerateIdCardAsync(int policyId,int employeeNumber, int unitNumber = 0, int endorsementNumber = 0);
        Task<ValueResponse<DownloadIDCardResponse>> DownloadGeneratedIdCardAsync(Guid jobId);
    }
}
