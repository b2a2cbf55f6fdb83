/*
 * Holds the values sent to save agent widget info; it matches the create request except for an
 * added LogoId and a DateLastUpdated in place of DateAdded, and it uses the same lowercase JSON
 * keys.
 */
using System;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Request;

public class SaveAgentWidgetInfoRequest
{
    [JsonProperty("logoid")]
    public int LogoId { get; set; }

    [JsonProperty("agentid")]
    public int AgentId { get; set; }

    [JsonProperty("logoname")]
    public string? LogoName { get; set; }

    [JsonProperty("height")]
    public int Height { get; set; }

    [JsonProperty("width")]
    public int Width { get; set; }

    [JsonProperty("logo")]
    public byte[]? Logo { get; set; }

    [JsonProperty("employeeid")]
    public int EmployeeId { get; set; }

    [JsonProperty("datelastupdated")]
    public DateTime DateLastUpdated { get; set; }
}
