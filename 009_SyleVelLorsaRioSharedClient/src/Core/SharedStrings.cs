/*
 * Reads a resource string by key for the current UI culture; an unknown key gives null.
 */
using System.Resources;
using SyleVel.LorsaRio.Shared.Client.Resources;

namespace SyleVel.LorsaRio.Shared.Client.Core
{
    public class SharedStrings
    {
        public static string Get(string key)
        {
            return Strings.ResourceManager.GetString(key);
        }
    }
}
