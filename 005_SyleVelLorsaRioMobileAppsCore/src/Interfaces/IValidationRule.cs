/*
 * One validation check over a value, with the message it reports.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IValidationRule<T>
    {
        string ValidationMessage { get; set; }
        bool Check(T value);
    }
}
