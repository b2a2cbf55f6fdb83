namespace SyleVel.Standard.Models.Api.FraudPrevention;

/// <summary>
/// Where the vehicles are garaged, for a fraud check.
/// </summary>
public class GaragingDetails
{
}
