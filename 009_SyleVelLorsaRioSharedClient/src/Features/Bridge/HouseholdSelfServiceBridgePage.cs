/*
 * Lists the household pages a bridge link can target, numbered from 1, so the default value 0
 * matches no page.
 */
namespace SyleVel.LorsaRio.Shared.Client.Features.Bridge;

public enum HouseholdSelfServiceBridgePage
{
    ContactInfo = 1,
    EnrollAutoPay,
    UpdateAutoPay,
    RemoveAutoPay
}
