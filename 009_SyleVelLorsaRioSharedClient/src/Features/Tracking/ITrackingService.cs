/*
 * Declares an asynchronous save of a location tied to a policy, an endorsement and a tracking
 * event, returning a GenericResponse.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Features.Tracking;

public interface ITrackingService
{
    Task<GenericResponse> SaveGeoLocationAsync(
        int policyId,
        int endorsementNumber,
        GeoLocationModel request,
        string trackingEvent);
}
