// Back-end stand-in for the app's REST API: the roadside routes (IRoadSideApi), a plain stand-in of
// the roadside dispatch provider. Service types, intake questions and providers come from the seed;
// a submitted request is kept with a call id, and its status and cancellation are answered from it.
using System;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class RoadsideRoutes
{
    public const string CallNotFound = "No roadside request has that call id.";

    /// <summary>The stand-in's rule: the provider arrives this many minutes after dispatch, at 20 mph.</summary>
    public const int MinutesToArrive = 30;

    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/RoadsideAssistance/GetServiceTypes", () => Ok(new TypeOfServicesResponse { TypeOfServices = store.RoadsideServiceTypes }));
        app.MapGet("/RoadsideAssistance/GetRoadsideQuestions", () => Ok(new RoadsideQuestionResponse { RoadsideQuestions = store.RoadsideQuestions }));
        app.MapPost("/RoadsideAssistance/SubmitCustomerRequest", (NsdCustomerServiceRequest request) => Submit(store, request));
        app.MapGet("/RoadsideAssistance/GetServiceStatus", (string callIDX) =>
            store.RoadsideRequests.FirstOrDefault(r => r.CallIDX == callIDX?.Trim()) is { } request ? Status(request) : Fail<StatusResponse>(CallNotFound));
        // The API names no caller: the phone's open request is the latest one not cancelled, else call id "0".
        app.MapGet("/RoadsideAssistance/GetCallIDX", () =>
            store.RoadsideRequests.LastOrDefault(r => r.IsOpen) is { } request ? Status(request) : Ok(new StatusResponse { CallIDX = "0" }));
        app.MapPost("/RoadsideAssistance/CancelCustomerRequest", (NsdCancelServiceRequest request) => Cancel(store, request));
        app.MapGet("/RoadsideAssistance/GetEncompassRoadsideUrl", (string policyNumber) => store.Policy(policyNumber) is null
            ? Fail<EncompassRoadsideResponse>(PolicyRoutes.PolicyNotFound)
            : Ok(new EncompassRoadsideResponse { EmcompassRoadsideUrl = $"{store.Sites["Roadside"]}?policyNumber={policyNumber.Trim()}&token={Guid.NewGuid():N}" }));
        PlacesRoutes.Map(app, store);
    }

    /// <summary>
    /// A request needs a service, where it is needed and a call-back phone; a tow (LDT, FB) also
    /// where to. It gets the next call id and the next provider in turn.
    /// </summary>
    private static CustomerResponse Submit(Store store, NsdCustomerServiceRequest request)
    {
        if (string.IsNullOrWhiteSpace(request.Service?.Name))
            return Fail<CustomerResponse>("The service asked for is required.");
        if (!IsPosition(request.ServiceLocation))
            return Fail<CustomerResponse>("The service location is required.");
        if (string.IsNullOrWhiteSpace(request.CustomerInfo?.Phone))
            return Fail<CustomerResponse>("A call-back phone number is required.");
        if (request.Service.Name is "LDT" or "FB" && !IsPosition(request.DropOffLocation))
            return Fail<CustomerResponse>("A tow needs a drop-off location.");
        var number = store.RoadsideRequests.Count + 1;
        var kept = new RoadsideRequest
        {
            CallIDX = (100000 + number).ToString(CultureInfo.InvariantCulture), Request = request, DispatchedAt = DateTime.UtcNow,
            Provider = store.RoadsideProviders.Count == 0 ? null : store.RoadsideProviders[(number - 1) % store.RoadsideProviders.Count]
        };
        store.RoadsideRequests.Add(kept);
        return Ok(new CustomerResponse { CallIDX = kept.CallIDX, RequestID = request.Service.RequestId });
    }

    private static bool IsPosition(NsdServiceLocation location) =>
        double.TryParse(location?.Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out _)
        && double.TryParse(location?.Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out _);

    /// <summary>Dispatched until the provider arrives (MinutesToArrive after dispatch), or Cancelled.</summary>
    private static StatusResponse Status(RoadsideRequest request)
    {
        var minutes = Math.Max(0, MinutesToArrive - (int)(DateTime.UtcNow - request.DispatchedAt).TotalMinutes);
        return Ok(new StatusResponse
        {
            CallIDX = request.CallIDX,
            ServiceStatus = !request.IsOpen ? "Cancelled" : minutes > 0 ? "Dispatched" : "Arrived",
            Eta = new NsdEta { Time = minutes, Distance = minutes / 3f, TimeZone = "UTC", UpdatedETATimestamp = DateTime.UtcNow },
            Provider = request.Provider
        });
    }

    private static CancelResponse Cancel(Store store, NsdCancelServiceRequest request)
    {
        var kept = store.RoadsideRequests.FirstOrDefault(r => r.CallIDX == request.CallIDX?.Trim());
        if (kept is null)
            return Fail<CancelResponse>(CallNotFound);
        if (!kept.IsOpen)
            return Fail<CancelResponse>("That roadside request is already cancelled.");
        kept.Cancellation = request;
        return Ok(new CancelResponse());
    }
}
