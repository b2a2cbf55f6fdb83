/*
 * Single-value counterpart of ListResponse, adding a Value of type T to the inherited success flag
 * and messages, with the same factory methods and deconstructor.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity
{
    public class ValueResponse<T> : GenericResponse
    {
        /// <summary>
        /// With no initialiser, Value is default(T) until set, which is null for reference types
        /// and zero for numbers. AsSuccess leaves it that way.
        /// </summary>
        public T Value { get; set; }

        public void Deconstruct(out bool Successful, out IList<string> Messages, out T Value)
        {
            Successful = this.Successful; Messages = this.Messages; Value = this.Value;
        }

        public static ValueResponse<T> AsSuccess()
        {
            return new ValueResponse<T>() { Successful = true };
        }

        public static ValueResponse<T> AsFailure(string error)
        {
            return new ValueResponse<T> { Messages = new List<string> { error } };
        }

        public static ValueResponse<T> AsFailure(IList<string> errors, IList<string> internalErrors = null)
        {
            return new ValueResponse<T> { Messages = errors, InternalErrors = internalErrors ?? new List<string> { } };
        }
    }
}
