using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments
{
    /// <summary>
    /// This class is used as business entity in Web service which used to hold properties of DownloadDocumentRequest
    /// </summary>
    public class DownloadDocumentRequest
    {
        /// <summary>
        /// This property is used to hold value of EmployeeNumber
        /// </summary>
        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }

        /// <summary>
        /// This property is used to hold value of UserName
        /// </summary>
        [JsonProperty("userName")]
        public string UserName { get; set; }

        /// <summary>
        /// Integer index of the document to fetch; a missing JSON field leaves it at 0 because no
        /// Required setting is given.
        /// </summary>
        [JsonProperty("libraryIndex")]
        public int LibraryIndex { get; set; }

        /// <summary>
        /// Optional in the JSON payload; it stays null when the field is absent.
        /// </summary>
        [JsonProperty("fileName")]
        public string FileName { get; set; }
    }
}
