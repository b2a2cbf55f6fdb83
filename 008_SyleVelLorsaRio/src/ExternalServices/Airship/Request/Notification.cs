/*
 * Holds only the alert string that a non-template push request sends.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    public class Notification
    {

        public string alert { get; set; }
    }
}
