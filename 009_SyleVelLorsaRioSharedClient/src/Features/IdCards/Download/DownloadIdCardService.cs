/*
 * Turns ID card requests into API calls and wraps the API's replies in ValueResponse objects.
 * Generation goes through the call wrapper and returns a job id plus a print status. Download is
 * then asked for by that job id and returns the API content as it is. Callers therefore generate
 * first and then download with the id they got back.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.IDCards;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

namespace SyleVel.LorsaRio.Shared.Client.Features.IdCards.Download
{
    public class DownloadIdCardService : Core.Services.BaseService, IDownloadIdCardService
    {
        private readonly IIdCardApi _idCardApi;
        protected readonly IApiCallWrapper _wrap;

        public DownloadIdCardService
        (
            IIdCardApi idCardApi,
            IApiCallWrapper callWrapper
        )
        {
            _idCardApi = idCardApi;
            _wrap = callWrapper;
        }


        /// <summary>
        /// unitNumber and endorsementNumber default to 0. A reply that IsValidResponse rejects
        /// becomes a generic failure before Content is read. Otherwise Successful and Messages are
        /// copied from the API content, so a valid reply can still report failure.
        /// </summary>
        public async Task<ValueResponse<GeneratedIdCardModel>> GenerateIdCardAsync(int policyId, int employeeNumber, int unitNumber = 0, int endorsementNumber = 0)
        {

            var idCardResponse = await _wrap.ExAsync(
                    apiCall: async () =>
                    {
                        return await _idCardApi.GenerateIdCardAsync(new IDCardRequest()
                        {
                            PolicyId = policyId,
                            EmployeeNumber = employeeNumber,
                            UnitNumber = unitNumber,
                            EndorsementNumber = endorsementNumber
                        });
                    });

            if (!IsValidResponse(idCardResponse))
                return GenericFailureResponse<ValueResponse<GeneratedIdCardModel>>();


            return new ValueResponse<GeneratedIdCardModel>()
            {
                Successful = idCardResponse.Content.Successful,
                Messages = idCardResponse.Content.Messages,
                Value = new GeneratedIdCardModel()
                {
                    JobId = idCardResponse.Content.JobId,
                    PrintStatus = idCardResponse.Content.PrintSubmissionStatus
                }
            };

        }

        public async Task<ValueResponse<DownloadIDCardResponse>> DownloadGeneratedIdCardAsync(Guid jobId)
        {

            // Called directly, without the call wrapper used for generation, with the job id sent
            // in its string form.
            var response = await _idCardApi.DownloadGeneratedIdCardAsync(jobId.ToString());

            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<DownloadIDCardResponse>>();

            return new ValueResponse<DownloadIDCardResponse>()
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content,

            };
        }

        
    }
}
