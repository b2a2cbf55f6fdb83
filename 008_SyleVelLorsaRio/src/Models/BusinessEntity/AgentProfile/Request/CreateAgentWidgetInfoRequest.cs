/*
 * Holds the values sent to create agent widget info, each bound by JsonProperty to an
 * all-lowercase key such as agentid or dateadded.
 */
using System;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Request;

public class CreateAgentWidgetInfoRequest
{
    [JsonProperty("agentid")]
    public int AgentId { get; set; }

    [JsonProperty("logoname")]
    public string? LogoName { get; set; }

    [JsonProperty("height")]
    public int Height { get; set; }

    [JsonProperty("width")]
    public int Width { get; set; }

    /// <summary>
    /// Logo is nullable, and Newtonsoft writes a byte array as a base64 string.
    /// </summary>
    [JsonProperty("logo")]
    public byte[]? Logo { get; set; }

    [JsonProperty("employeeid")]
    public int EmployeeId { get; set; }

    [JsonProperty("dateadded")]
    public DateTime DateAdded { get; set; }
}
