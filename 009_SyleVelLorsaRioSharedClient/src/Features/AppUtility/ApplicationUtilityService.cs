/*
 * Wraps the application-utility API client. Each of the seven methods forwards its arguments to
 * one API call through the injected call wrapper, returns a generic failure from the base service
 * when IsValidResponse rejects the result, and otherwise repackages the content as a
 * ValueResponse. They differ only in the API call and the payload type. Methods taking an AppName
 * send the enum as its name text, while the others pass strings or numbers as given.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.AppUtility
{
    public class ApplicationUtilityService : BaseService, IApplicationUtilityService
    {
        private readonly IAppUtilityApi _appUtilityApi;
        /// <summary>
        /// Protected, unlike the API client field, so a derived service can route its own calls
        /// through the same wrapper.
        /// </summary>
        protected readonly IApiCallWrapper _wrap;

        public ApplicationUtilityService(IAppUtilityApi appUtilityApi, IApiCallWrapper callWrapper)
        {
            _appUtilityApi = appUtilityApi;
            _wrap = callWrapper;
        }

        public async Task<ValueResponse<AppVersionResponse>> GetAppVersion(AppVersionRequest request)
        {
            // Each call runs inside the wrapper so the retry settings apply uniformly; the lambda
            // only forwards the arguments unchanged.
            var response = await _wrap.ExAsync(async () =>
                {
                    return await _appUtilityApi.GetAppVersion(request);
                }
            );

            // IsValidResponse is checked before Content is read below; a rejected response yields
            // the base-service generic failure and discards any server content.
            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<AppVersionResponse>>();
            }

            // Successful mirrors the HTTP status code, Messages is lifted from the content, and
            // Value is the whole content object, so the same messages are reachable at both
            // levels.
            return new ValueResponse<AppVersionResponse>
                {
                    Successful = response.IsSuccessStatusCode,
                    Messages = response.Content.Messages,
                    Value = response.Content
                };
        }

        /// <summary>
        /// Same shape as GetAppVersion, looked up by a numeric id; the id has no range check here,
        /// so zero or negative ids reach the API as given.
        /// </summary>
        public async Task<ValueResponse<AppVersionResponse>> GetAppVersionById(int appVersionId)
        {
            var response = await _wrap.ExAsync(async () =>
                {
                    return await _appUtilityApi.GetAppVersionById(appVersionId);
                }
            );

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<AppVersionResponse>>();
            }

            return new ValueResponse<AppVersionResponse>
                {
                    Successful = response.IsSuccessStatusCode,
                    Messages = response.Content.Messages,
                    Value = response.Content
                };
        }

        public async Task<ValueResponse<AppStateRolloutsResponse>> GetAppStateRolloutDetails(string appName)
        {
            var response = await _wrap.ExAsync(async () =>
                {
                    return await _appUtilityApi.GetAppStateRolloutDetails(appName);
                }
                );

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<AppStateRolloutsResponse>>();
            }

            return new ValueResponse<AppStateRolloutsResponse>
                {
                    Successful = response.IsSuccessStatusCode,
                    Messages = response.Content.Messages,
                    Value = response.Content
                };
        }

        /// <summary>
        /// appName.ToString() sends the enum member's name, not its numeric value; a numeric value
        /// with no defined member would be sent as digits.
        /// </summary>
        public async Task<ValueResponse<AppFeatureResponse>> IsFeatureEnabled(AppName appName, string feature)
        {
            var response = await _wrap.ExAsync(async () =>
                {
                    return await _appUtilityApi.IsFeatureEnabled(appName.ToString(), feature);
                }
                );

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<AppFeatureResponse>>();
            }

            return new ValueResponse<AppFeatureResponse>
                {
                    Successful = response.IsSuccessStatusCode,
                    Messages = response.Content.Messages,
                    Value = response.Content
                };
        }

        /// <summary>
        /// Uses the same enum-to-name conversion as IsFeatureEnabled, but without a feature
        /// argument.
        /// </summary>
        public async Task<ValueResponse<AppNameFeatureResponse>> GetAppFeatures(AppName appName)
        {
            var response = await _wrap.ExAsync(async () =>
                {
                    return await _appUtilityApi.GetAppFeatures(appName.ToString());
                }
                );

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<AppNameFeatureResponse>>();
            }

            return new ValueResponse<AppNameFeatureResponse>
                {
                    Successful = response.IsSuccessStatusCode,
                    Messages = response.Content.Messages,
                    Value = response.Content
                };
        }

        /// <summary>
        /// Here appName is a plain string passed unchanged, unlike the AppName-typed methods above.
        /// </summary>
        public async Task<ValueResponse<HasValidRateManualResponse>> HasValidRateManual(string appName, string policyNumber)
        {
            var response = await _wrap.ExAsync(async () =>
                {
                    return await _appUtilityApi.HasValidRateManual(appName, policyNumber);
                }
                );

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<HasValidRateManualResponse>>();
            }

            return new ValueResponse<HasValidRateManualResponse>
                {
                    Successful = response.IsSuccessStatusCode,
                    Messages = response.Content.Messages,
                    Value = response.Content
                };
        }

        /// <summary>
        /// Returns the same AppStateRolloutsResponse type as GetAppStateRolloutDetails, but looked
        /// up by a rate manual number instead of an app name.
        /// </summary>
        public async Task<ValueResponse<AppStateRolloutsResponse>> GetAppNameByRateManual(int rateManual)
        {
            var response = await _wrap.ExAsync(async () =>
                {
                    return await _appUtilityApi.GetAppNameByRateManual(rateManual);
                }
                );

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<AppStateRolloutsResponse>>();
            }

            return new ValueResponse<AppStateRolloutsResponse>
                {
                    Successful = response.IsSuccessStatusCode,
                    Messages = response.Content.Messages,
                    Value = response.Content
                };
        }
    }
}
