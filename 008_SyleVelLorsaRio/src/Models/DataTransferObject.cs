using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SyleVel.LorsaRio.Models
{
    /// <summary>
    /// Base of the service DTOs: reply members that no property takes are kept in ExtensionData
    /// and read on demand with TryGetToken.
    /// </summary>
    public abstract class DataTransferObject
    {
        [JsonExtensionData]
        public IDictionary<string, JToken> ExtensionData { get; set; } = new Dictionary<string, JToken>();

        /// <summary>
        /// Looks the JSONPath up under each extension value in turn and gives the first match.
        /// </summary>
        protected bool TryGetToken(string path, out JToken token)
        {
            token = ExtensionData.Values.Select(value => value?.SelectToken(path)).FirstOrDefault(match => match != null);
            return token != null;
        }
    }
}
