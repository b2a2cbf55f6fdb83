/*
 * Source systems for saved payments, numbered in declaration order from Uninitialized at 0, with
 * no serialization attributes.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

public enum SavedSourceSystem
{
    Uninitialized,
    AgentPL,
    AgentHO,
    EcommPL,
    EcommHO,
    MobilePL,
    MobileHO,
    IVRPL,
    IVRHO,
    HRPL,
    HRHO,
    DswW9,
    NPS,
    Unknown
}
