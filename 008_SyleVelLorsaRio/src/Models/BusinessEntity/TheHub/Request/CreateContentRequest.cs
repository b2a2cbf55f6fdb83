/*
 * Request body describing a content item to create, with text fields, flags, dates and a set of
 * association strings. Each is mapped to a JSON key through JsonProperty, so the C# names can
 * change without altering the wire format.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Request;

public class CreateContentRequest
{
    [JsonProperty("content_Short_Name")]
    public string? Content_Short_Name { get; set; }

    [JsonProperty("content_Description")]
    public string? Content_Description { get; set; }

    [JsonProperty("search_Tags")]
    public string? Search_Tags { get; set; }

    [JsonProperty("url")]
    public string? URL { get; set; }

    /// <summary>
    /// Area_Id is an int here, while ContentDetail exposes Area_Id as a string.
    /// </summary>
    [JsonProperty("area_Id")]
    public int Area_Id { get; set; }

    [JsonProperty("length")]
    public string? Length { get; set; }

    /// <summary>
    /// Bool fields stay false when the JSON omits them.
    /// </summary>
    [JsonProperty("live_Webinar")]
    public bool Live_Webinar { get; set; }

    [JsonProperty("custom_360_Premier")]
    public bool Custom_360_Premier { get; set; }

    [JsonProperty("series_Sort_Order ")]
    public int Series_Sort_Order { get; set; }

    [JsonProperty("video")]
    public bool Video { get; set; }

    /// <summary>
    /// The three DateTime fields are non-nullable, so a missing JSON value leaves DateTime.MinValue
    /// rather than null.
    /// </summary>
    [JsonProperty("sent_Date")]
    public DateTime Sent_Date { get; set; }

    [JsonProperty("start_Date")]
    public DateTime Start_Date { get; set; }

    [JsonProperty("end_Date")]
    public DateTime End_Date { get; set; }

    /// <summary>
    /// The association inputs are plain nullable strings, and this class does not parse their
    /// contents.
    /// </summary>
    [JsonProperty("input_Cat_Assoc")]
    public string? Input_Cat_Assoc { get; set; }

    [JsonProperty("input_Brand_Assoc")]
    public string? Input_Brand_Assoc { get; set; }

    [JsonProperty("input_Division_Assoc")]
    public string? Input_Division_Assoc { get; set; }

    [JsonProperty("input_Product_Assoc")]
    public string? Input_Product_Assoc { get; set; }

    [JsonProperty("input_Und_Product_Assoc")]
    public string? Input_Und_Product_Assoc { get; set; }

    [JsonProperty("input_Que_Product_Assoc")]
    public string? Input_Que_Product_Assoc { get; set; }

    [JsonProperty("input_State_Assoc")]
    public string? Input_State_Assoc { get; set; }

    [JsonProperty("input_ChannelAssoc")]
    public string? Input_Channel_Assoc { get; set; }

    [JsonProperty("input_Educ_Assoc")]
    public string? Input_Educ_Assoc { get; set; }
}
