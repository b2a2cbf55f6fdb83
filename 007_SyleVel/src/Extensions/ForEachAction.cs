namespace SyleVel.Extensions
{
    /// <summary>
    /// A delegate so that a user can break a ForEach call
    /// </summary>
    /// <typeparam name="T">The type of value to iterate over</typeparam>
    /// <param name="value">The value to operate against</param>
    /// <param name="doBreak">If true, breaks the loop</param>
    public delegate void ForEachAction<T>(T value, ref bool doBreak);
}
