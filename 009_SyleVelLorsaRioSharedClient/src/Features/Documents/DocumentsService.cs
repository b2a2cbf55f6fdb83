/*
 * Lists and downloads a policy's summary documents and contracts. Household policies take other
 * routes: summary listing goes to IHouseholdService, summary download goes to the household API
 * when SiteName is "HO", and IsEPostingPolicy answers false for them. For contracts,
 * IsEPostingPolicy runs first and sets IncludeEpostDocs, so each contract call makes a config
 * request before the document request. Calls run through IApiCallWrapper.ExAsync and
 * IsValidResponse, and an invalid response becomes the base class's generic failure.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.PLConfigInfo;
using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments;
using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments.Response;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Household;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Features.Documents
{
    public class DocumentsService : BaseService, IDocumentsService
    {

        private readonly IDocumentsApi _documentsApi;
        private readonly IHouseholdApi _householdApi;
        private readonly IPolicyApi _policyApi;
        protected readonly IApiCallWrapper _wrap;
        protected readonly IHouseholdService _householdService;
        public DocumentsService(IDocumentsApi documentsApi, IPolicyApi policyApi,IApiCallWrapper callWrapper,
            IHouseholdService householdService, IHouseholdApi householdApi)
        {
            _documentsApi = documentsApi;
            _policyApi = policyApi;
            _wrap = callWrapper;
            _householdService = householdService;
            _householdApi = householdApi;
        }

        public async Task<ListResponse<PolicyDocumentModel>> GetPolicySummaryDocumentsAsync(IPolicy policy)
        {
            // Forwading all request to Household service for Household Policy.
            if (policy is HouseholdPolicyModel)
                return await _householdService.GetPolicySummaryDocumentsAsync(policy);

            // Requires policy.EffectiveDate to have a value, since Value is read. IncludeAME is
            // always true and IncludeEpostDocs always false here, and Product is taken from
            // NPSType rather than Product.
            ApiResponse<GetPolicySummaryDocsResponse> response = await _wrap.ExAsync(() =>
            {
                return _documentsApi.GetPolicySummaryDocumentsAsync(new GetPolicySummaryDocsRequest
                {
                    PolicyID = policy.PolicyId,
                    PolicyNumber = policy.PolicyNumber,
                    EffectiveDate = policy.EffectiveDate.Value,
                    IncludeAME = true,
                    IncludeEpostDocs = false,
                    Product = policy.NPSType,
                });
            });

            if (!IsValidResponse(response))
                return GenericFailureResponse<ListResponse<PolicyDocumentModel>>();

            // Each PolicyDocsInfo entry becomes one PolicyDocumentModel in source order;
            // Successful and Messages come from the response body.
            return new ListResponse<PolicyDocumentModel>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Items = response.Content.PolicyDocsInfo.Select(
                    doc => PolicyDocumentModel.FromBusinessEntity(doc)).ToList()
            };
        }

        /// <summary>
        /// This method has no household type check: for a HouseholdPolicyModel, IsEPostingPolicy
        /// returns false and the request still goes to the documents API.
        /// </summary>
        public async Task<ListResponse<PolicyDocumentModel>> GetPolicyContractsAsync(IPolicy policy)
        {
            bool isEpostingPolicyResponse = await IsEPostingPolicy(policy);

            ApiResponse < GetPolicyRelatedInsertsDocsResponse > response = await _wrap.ExAsync(() =>
            {
                return _documentsApi.GetPolicyContractsAsync(new GetPolicySummaryDocsRequest
                {
                    PolicyID = policy.PolicyId,
                    PolicyNumber = policy.PolicyNumber,
                    EffectiveDate = policy.EffectiveDate.Value,
                    IncludeAME = true,
                    IncludeEpostDocs = isEpostingPolicyResponse,
                    Product = policy.NPSType,
                });
            });

            if (!IsValidResponse(response))
                return GenericFailureResponse<ListResponse<PolicyDocumentModel>>();
            // Items come from PolicyRelatedInsertsInfo, not the PolicyDocsInfo list that the
            // summary listing reads.
            return new ListResponse<PolicyDocumentModel>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Items = response.Content.PolicyRelatedInsertsInfo.Select(
                    doc => PolicyDocumentModel.FromBusinessEntity(doc)).ToList()
            };
        }

        public async Task<ValueResponse<string>> DownloadPolicySummaryDocumentAsync(IPolicy policy, string libraryIndex)
        {

            // Built once with the same values as the summary listing request, so both branches
            // below send an identical request.
            var request = new GetPolicySummaryDocsRequest
            {
                PolicyID = policy.PolicyId,
                PolicyNumber = policy.PolicyNumber,
                EffectiveDate = policy.EffectiveDate.Value,
                IncludeAME = true,
                IncludeEpostDocs = false,
                Product = policy.NPSType,
            };

            ApiResponse<string> response;

            // Routing here depends on SiteName being "HO", not on the HouseholdPolicyModel type
            // used by the listing; any other SiteName, null included, goes to the documents API.
            if (policy.SiteName == "HO")
            {
                response = await _wrap.ExAsync(() =>
                {
                    return _householdApi.DownloadPolicySummaryDocumentAsync(request, libraryIndex);
                });
            }
            else
            {
                response = await _wrap.ExAsync(() =>
                {
                    return _documentsApi.DownloadPolicySummaryDocumentAsync(request, libraryIndex);
                });
            }
        

            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<string>>();

            // Successful needs a success status code and a non-empty string; for example, a 200
            // with an empty body gives Successful false and Value "".
            return new ValueResponse<string>
            {
                Successful = response.IsSuccessStatusCode && response.Content.Length > 0,
                Value = response.Content
            };
        }

        public async Task<ValueResponse<string>> DownloadPolicyContractAsync(IPolicy policy, string libraryIndex)
        {
            // IncludeEpostDocs is computed the same way as in GetPolicyContractsAsync, so for the
            // same policy this request carries the same flags as the listing request.
            bool isEpostingPolicyResponse = await IsEPostingPolicy(policy);
            ApiResponse<string> response = await _wrap.ExAsync(() =>
            {
                return _documentsApi.DownloadPolicyContractAsync(new GetPolicySummaryDocsRequest
                {
                    PolicyID = policy.PolicyId,
                    PolicyNumber = policy.PolicyNumber,
                    EffectiveDate = policy.EffectiveDate.Value,
                    IncludeAME = true,
                    IncludeEpostDocs = isEpostingPolicyResponse,
                    Product = policy.NPSType,
                }, libraryIndex);
            });

            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<string>>();

            return new ValueResponse<string>
            {
                Successful = response.IsSuccessStatusCode && response.Content.Length > 0,
                Value = response.Content
            };
        }

        /// <summary>
        /// Sets the e-posting flag by asking the policy API for a config entry; it needs
        /// EffectiveDate and FirmId values, both read with Value. Household policies get false with
        /// no API call.
        /// </summary>
        public async Task<bool> IsEPostingPolicy(IPolicy policy)
        {
            if(policy as HouseholdPolicyModel != null)
            { return false; }

            ApiResponse<GetPLConfigInfoResponse> response = await _wrap.ExAsync(() =>
            {
                return _policyApi.GetPLConfigInfoAsync(new GetPLConfigInfoRequest()
                {
                    ConfigKey = 0,
                    EffectiveDate = policy.EffectiveDate.Value,
                    Product = policy.Product,
                    ProductVersion = policy.ProductVersion,
                    FirmId = policy.FirmId.Value,
                    State = policy.State
                });
            });

            // A failed lookup returns false, the same answer as a policy whose config key is
            // inactive.
            if (!IsValidResponse(response))
                return false;
            return response.Content.Successful && response.Content.IsConigKeyActive;
        }
    }
}
