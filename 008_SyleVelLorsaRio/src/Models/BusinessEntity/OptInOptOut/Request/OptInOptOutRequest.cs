/*
 * Declares a request class that has no members and carries no data.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Request
{
    public class OptInOptOutRequest
    {

    }
}
