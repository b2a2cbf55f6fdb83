/*
 * Lists the seven self-service pages a bridge link can target, numbered 1 to 7, so the default
 * value 0 matches none.
 */
namespace SyleVel.LorsaRio.Shared.Client.Features.Bridge;

public enum SelfServiceBridgePage
{
    Dashboard = 1,
    PolicyDetails,
    Profile,
    EnrollAutoPay,
    UpdateAutoPay,
    RemoveAutoPay,
    ContactPreferences
}
