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

        public static GenericResponse AsSuccess()
        {
            return new GenericResponse() { Successful = true };
        }

        /// <summary>
        /// A null internalErrors becomes an empty list, but errors is stored as given and may be
        /// null.
        /// </summary>
        public static GenericResponse AsFailure(IList<string> errors, IList<string> internalErrors = null)
        {
            return new GenericResponse { Messages = errors, InternalErrors = internalErrors ?? new List<string> { } };
        }
    }
}
