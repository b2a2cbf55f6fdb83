namespace SyleVel.Extensions
{
    /// <summary>
    /// A delgate to use as TryParse
    /// </summary>
    /// <typeparam name="T">The type to operate on</typeparam>
    /// <param name="input">The input string</param>
    /// <param name="result">The resulting generic type</param>
    /// <returns>True if the input is a valid</returns>
    public delegate bool TryParseDelegate<T>(string input, out T result);
}
