namespace SyleVel.Standard.Models.Api.VehicleData;

/// <summary>
/// One RV type of a classification.
/// </summary>
public class RVTypeDetail
{
}
