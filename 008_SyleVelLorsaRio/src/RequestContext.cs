namespace SyleVel.LorsaRio;


/// <summary>
/// Sets logging information.
/// </summary>
public class RequestContext : IRequestContext
{
    /// <summary>
    /// Gets or sets employee number or customer number.
    /// </summary>
    public int EmployeeNumber { get; set; }

    /// <summary>
    /// Gets or sets login type (employee, anonymous, agent, external customer).
    /// </summary>
    public string LoginType { get; set; }

    /// <summary>
    /// Gets or sets user name.
    /// </summary>
    public string UserName { get; set; }
}
