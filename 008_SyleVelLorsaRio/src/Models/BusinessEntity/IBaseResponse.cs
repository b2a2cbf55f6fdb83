/*
 * Contract for responses that report success together with a list of message strings.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity;

public interface IBaseResponse
{
    bool Successful { get; set; }

    List<string> Messages { get; set; }
}
