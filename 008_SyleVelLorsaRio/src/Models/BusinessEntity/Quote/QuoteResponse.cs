/*
 * Extends GenericResponse with the quote context and a typed payload. Static factories build
 * success or failure instances, and Deconstruct unpacks the four values.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    [Serializable]
    public class QuoteResponse<T> : GenericResponse
    {
        public QuoteContext Context { get; set; }
        public T Data { get; set; }

        /// <summary>
        /// Lets callers write var (ok, messages, context, data) = response. Values come out in the
        /// order Successful, Messages, Context, Data.
        /// </summary>
        public void Deconstruct(out bool Successful, out IList<string> Messages, out QuoteContext Context, out T Data) =>
        (Successful, Messages, Context, Data) = (this.Successful, this.Messages, this.Context, this.Data);


        public static QuoteResponse<T> AsSuccess()
        {
            return new QuoteResponse<T>() { Successful = true };
        }
        /// <summary>
        /// Failure factories set only Messages and never touch Successful; Context and Data are
        /// left unset.
        /// </summary>
        public static QuoteResponse<T> AsFailure(string error)
        {
            return new QuoteResponse<T>() { Messages = new List<string>() { error } };
        }
        public static QuoteResponse<T> AsFailure(IList<string> errors)
        {
            return new QuoteResponse<T>() { Messages = errors };
        }

    }
}
