namespace SyleVel.Standard.Models.Api.VehicleData;

/// <summary>
/// One RV type of a combined classification.
/// </summary>
public class RVTypeClassificationDetail
{
}
