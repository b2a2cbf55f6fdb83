namespace SyleVel.LorsaRio.Models.Enums;

/// <summary>
/// Positional values: Insured is 0, Agent is 1 and HR is 2. Per the notes below, Agent and HR do
/// not map one-to-one onto stored user types.
/// </summary>
public enum AccountType
{
    /// <summary>
    /// An account for an insured.  NAMED INSURED + Driver user types
    /// </summary>
    Insured,

    /// <summary>
    /// Agent accounts - DOES NOT MATCH A USER TYPE!<br />
    /// creating an ecomm user of type AccountType = Agent will create
    /// an account of user type = Producer
    /// </summary>
    Agent,

    /// <summary>
    /// Any HR User - (TS Admin / TS User / Underwriter / Customer Service / etc.)
    /// We have Identity Setup to send an account that is identified as HR, under a
    /// D2C admin account, then the actual user type would be resolved based on the
    /// security access badges assigned to the account, and the user type you see in the
    /// DB (DrvrTypeCode) will be resolved based on that resulting highest security access level
    /// </summary>
    HR
}
