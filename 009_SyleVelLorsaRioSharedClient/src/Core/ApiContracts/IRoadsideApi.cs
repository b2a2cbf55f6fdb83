/*
 * Declares a Refit client for the roadside assistance endpoints. It covers lookup data (service
 * types and questions), a customer request lifecycle of submit, status check and cancel, and a URL
 * lookup by policy number. Submit and cancel send their request objects as POST bodies. The GETs
 * pass their string argument as a query parameter named after the C# parameter. Every result comes
 * wrapped in an ApiResponse carrying the HTTP status.
 */
using Refit;
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response;
using SyleVel.LorsaRio.Shared.Client.Core.Models;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

public interface IRoadSideApi
{
    [Get("/RoadsideAssistance/GetServiceTypes")]
    Task<ApiResponse<TypeOfServicesResponse>> GetServiceTypes ();
    
    [Get("/RoadsideAssistance/GetRoadsideQuestions")]
    Task<ApiResponse<RoadsideQuestionResponse>> GetRoadsideQuestions ();

    [Post("/RoadsideAssistance/SubmitCustomerRequest")]
    Task<ApiResponse<CustomerResponse>>  SubmitCustomerRequest (NsdCustomerServiceRequest customerServiceRequest);
        
    /// <summary>
    /// The callIDX parameter name is the query key sent to the server.
    /// </summary>
    [Get("/RoadsideAssistance/GetServiceStatus")]
    Task<ApiResponse<StatusResponse>>  GetServiceStatus (string callIDX);

    /// <summary>
    /// Takes no argument and returns the same StatusResponse type as the status check.
    /// </summary>
    [Get("/RoadsideAssistance/GetCallIDX")]
    Task<ApiResponse<StatusResponse>>  GetCallIDX ();

    [Get("/RoadsideAssistance/GetEncompassRoadsideUrl")]
    Task<ApiResponse<EncompassRoadsideResponse>> GetEncompassRoadsideUrl (string policyNumber);
    
    [Post("/RoadsideAssistance/CancelCustomerRequest")]
    Task<ApiResponse<CancelResponse>>  CancelCustomerRequest (NsdCancelServiceRequest cancelServiceRequest);
}
