/*
 * Helpers for services. A Refit response counts as valid only when it is non-null, has content and
 * has a success status. The two factories build a response of type T that is marked either failed,
 * with the generic error message, or successful.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.Services;

public class BaseService
{
    protected static bool IsValidResponse<T>(ApiResponse<T> response)
    {
        return response is not null 
               && response.Content is not null 
               && response.IsSuccessStatusCode;
    }

    protected static T GenericFailureResponse<T>()
        where T : GenericResponse, new()
    {
        var result = new T();
        result.Successful = false;
        result.Messages.Add(SharedStrings.Get("Error:Generic"));
        return result;
    }

    protected static T GenericSuccessResponse<T>()
        where T : GenericResponse, new()
    {
        var result = new T();
        result.Successful = true;
        return result;
    }
}
