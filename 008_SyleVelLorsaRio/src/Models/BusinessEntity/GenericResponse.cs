namespace SyleVel.LorsaRio.Models.BusinessEntity
{
    /// <summary>
    /// Outcome of a call: Successful, the messages meant for the user, and InternalErrors for the
    /// log. Both lists start empty.
    /// </summary>
    public class GenericResponse
    {
        public bool Successful { get; set; }

        public IList<string> Messages { get; set; } = new List<string>();

        public IList<string> InternalErrors { get; set; } = new List<string>();
    }
}
