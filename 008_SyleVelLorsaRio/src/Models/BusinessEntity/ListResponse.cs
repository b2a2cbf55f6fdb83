/*
 * Wraps a list of items with the inherited success flag and messages; static factories build
 * success or failure results, and Deconstruct unpacks all three in one assignment.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity
{
    public class ListResponse<T> : GenericResponse
    {
        public IList<T> Items { get; set; } = new List<T>();

        public void Deconstruct(out bool Successful, out IList<string> Messages, out IList<T> Items)
        {
            Successful = this.Successful; Messages = this.Messages; Items = this.Items;
        }

        public static ListResponse<T> AsSuccess()
        {
            return new ListResponse<T>() { Successful = true };
        }

        public static ListResponse<T> AsFailure(string error)
        {
            return new ListResponse<T> { Messages = new List<string> { error } };
        }

        public static ListResponse<T> AsFailure(IList<string> errors, IList<string> internalErrors = null)
        {
            // A null internalErrors becomes an empty list, but errors is stored exactly as passed,
            // even if it is null.
            return new ListResponse<T> { Messages = errors, InternalErrors = internalErrors ?? new List<string> { } };
        }
    }
}
