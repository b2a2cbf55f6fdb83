/*
 * Request body naming a filter type and a content id as integers, with the association ids carried
 * together in one nullable string.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Request;

public class SaveDeleteAssociationRequest
{
    [JsonProperty("input_Filter_Type")]
    public int Input_Filter_Type { get; set; }

    [JsonProperty("input_Assoc_Ids")]
    public string? Input_Assoc_Ids { get; set; }

    [JsonProperty("input_Content_Id")]
    public int Input_Content_Id { get; set; }
}
