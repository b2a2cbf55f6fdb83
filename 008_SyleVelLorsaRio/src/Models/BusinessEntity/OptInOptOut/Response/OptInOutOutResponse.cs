/*
 * Declares a response class with no members, so its instances carry no state.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Response
{
    public class OptInOutOutResponse
    {

    }
}
