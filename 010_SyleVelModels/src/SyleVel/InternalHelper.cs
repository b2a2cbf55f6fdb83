/*
 * Holds one internal string constant for code in this assembly.
 */
namespace SyleVel
{
    internal sealed class InternalHelper
    {
        public const string EmptyString = "";
    }
}
