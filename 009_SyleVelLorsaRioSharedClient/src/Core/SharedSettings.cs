/*
 * Client settings: a ClientType of exactly "2" marks a mobile client, and the source system
 * defaults to DswW9.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

namespace SyleVel.LorsaRio.Shared.Client.Core;

public class SharedSettings
{
    public string ClientType { get; set; }
    public bool IsMobile => ClientType == "2";
    public SavedSourceSystem SourceSystem { get; set; } = SavedSourceSystem.DswW9;
}
