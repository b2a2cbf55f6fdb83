namespace SyleVel.Standard.Models.Api.Facebook;

/// <summary>
/// The user part of a conversion event.
/// </summary>
public class UserData
{
}
