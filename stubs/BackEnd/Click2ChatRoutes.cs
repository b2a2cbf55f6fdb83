// Back-end stand-in for the app's REST API: the chat routes (IClick2ChatApi, and IQuoteApi's chat
// availability). Chat is open in the hours of lookups.json (in its time zone, by the store's clock);
// while open, each availability check of a policy or quote opens a session with a token, and the
// wait is three minutes for each session still open. Ending a session closes it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Click2Chat;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;

namespace BackEnd;

public static class Click2ChatRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/Click2Chat/GetAvailability", (ChatAvailabilityRequest request) => Availability(store, request));
        app.MapPost("/Click2Chat/EndChatSession", (string chatToken) => store.ChatSessions.Remove(chatToken));
        app.MapPost("/Sales/Quote/GetChatAvailability", (QuoteContext context) => QuoteRoutes.Find(store, context) is null
            ? ValueResponse<string>.AsFailure(QuoteRoutes.QuoteNotFound)
            : new ValueResponse<string> { Successful = true, Value = IsOpen(store) ? "Available" : "Closed" });
    }

    /// <summary>Whether the store's clock, in the chat time zone, falls in that day's hours.</summary>
    public static bool IsOpen(Store store)
    {
        var now = TimeZoneInfo.ConvertTime(store.Clock(), TimeZoneInfo.FindSystemTimeZoneById(store.Lookups.ChatTimeZone));
        var hours = store.Lookups.ChatHours.FirstOrDefault(h => h.DayOfWeek == now.DayOfWeek.ToString() && !h.IsHoliday);
        return hours is not null && now.TimeOfDay >= TimeSpan.Parse(hours.StartTime, CultureInfo.InvariantCulture)
                                 && now.TimeOfDay < TimeSpan.Parse(hours.EndTime, CultureInfo.InvariantCulture);
    }

    private static ChatAvailabilityResponse Availability(Store store, ChatAvailabilityRequest request)
    {
        var subject = request.PolicyNumber ?? request.QuoteNumber;
        var known = store.Policy(request.PolicyNumber) is not null || int.TryParse(request.QuoteNumber, out var quote) && store.Quotes.ContainsKey(quote);
        if (!known)
            return new ChatAvailabilityResponse { Successful = false, Messages = new() { "Policy or quote not found." } };
        var response = new ChatAvailabilityResponse
        {
            Successful = true, ServiceHours = store.Lookups.ChatHours, IsNormalBusinessHours = IsOpen(store),
            Workgroup = $"{request.Brand} {request.Channel} {request.Department}".Trim()
        };
        if (!response.IsNormalBusinessHours)
        {
            response.Status = "Closed";
            response.UnavailableReasons = new List<string> { "Chat is open " + string.Join(", ", store.Lookups.ChatHours.Select(h => $"{h.DayOfWeek} {h.StartTime}-{h.EndTime}")) + "." };
            return response;
        }
        response.IsAgentAvailable = true;
        response.Status = "Available";
        response.EstimatedWaitTime = 3 * store.ChatSessions.Count;
        response.ChatToken = Guid.NewGuid().ToString("N");
        response.Click2ChatURL = $"{store.Lookups.Sites["Chat"]}?token={response.ChatToken}&department={request.Department}&brand={request.Brand}";
        store.ChatSessions[response.ChatToken] = subject;
        return response;
    }
}
