using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Request;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;

/// <summary>
/// Client contract for roadside assistance: lookups, request submission, status tracking and
/// cancellation.
/// </summary>
public interface IRoadSideService
{
    /// <summary>
    /// Gets a List of Service Types
    /// </summary>
    Task<ListResponse<RoadSideServiceTypeModel>> GetServiceTypes();

    /// <summary>
    /// Gets a List of Roadside Questions
    /// </summary>
    Task<ListResponse<RoadsideQuestionModel>> GetRoadsideQuestions();

    /// <summary>
    /// Submit customer Request
    /// </summary>
    Task<ValueResponse<RoadSideCustomerResponseModel>> SubmitCustomerRequest(NsdCustomerServiceRequest customerServiceRequest);

    /// <summary>
    /// Gets the service status
    /// </summary>
    Task<ValueResponse<ServiceStatusResponseModel>> GetServiceStatus(StatusRequest serviceStatusRequest);

    /// <summary>
    /// Gets the call id
    /// </summary>
    Task<ValueResponse<ServiceStatusResponseModel>> GetCallIDX();

    /// <summary>
    /// Cancels a customer's service request
    /// </summary>
    Task<ValueResponse<CancelServiceResponseModel>> CancelCustomerRequest(NsdCancelServiceRequest cancelServiceRequest);

    /// <summary>
    /// Get Encompass Endorsement Roadside URL
    /// </summary>
    Task<ValueResponse<RoadsideResponse>> GetEncompassRoadsideUrl(string policyNumber);
}
