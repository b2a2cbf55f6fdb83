/*
 * Holds settable caller identity for a request: an employee number, a login type and a user name.
 */
namespace SyleVel.LorsaRio
{
    public interface IRequestContext
    {
        int EmployeeNumber { get; set; }
        string LoginType { get; set; }
        string UserName { get; set; }
    }
}
