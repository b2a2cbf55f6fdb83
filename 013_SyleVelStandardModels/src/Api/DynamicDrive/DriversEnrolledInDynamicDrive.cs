namespace SyleVel.Standard.Models.Api.DynamicDrive;

/// <summary>
/// One driver sent for dynamic drive enrollment.
/// </summary>
public class DriversEnrolledInDynamicDrive
{
}
