/*
 * Plain holder for one content item, with ids and dates kept as strings and two per-user flags,
 * U_Favorite and U_Read.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Response;

public class ContentDetail
{
	public int Content_Id { get; set; }
	public string? Content_Short_Name { get; set; }
	public string? Content_Description { get; set; }
	public string? URL { get; set; }
	/// <summary>
	/// Area_Id is a string here, though CreateContentRequest sends it as an int, so moving a value
	/// between the two needs a conversion.
	/// </summary>
	public string? Area_Id { get; set; }
	public string? Search_Tags { get; set; }
	public string? Length { get; set; }
	public bool Live_Webinar { get; set; }
	public bool Custom_360_Premier { get; set; }
	public int Series_Sort_Order { get; set; }
	public bool Video { get; set; }
	/// <summary>
	/// Sent_Date is a string, unlike the DateTime dates of CreateContentRequest.
	/// </summary>
	public string? Sent_Date { get; set; }
	public string? Area_Cat_Id { get; set; }
	public string? Brand_Id { get; set; }
	public string? Division_Id { get; set; }
	public string? Education_Id { get; set; }
	public string? Product_Id { get; set; }
	public string? State_Id { get; set; }
	public string? Channel_Id { get; set; }
	public string? UProduct_Id { get; set; }
	public string? QProduct_Id { get; set; }
	public string? Comm_Product_Id { get; set; }
	public bool U_Favorite { get; set; }
	public bool U_Read { get; set; }
}
