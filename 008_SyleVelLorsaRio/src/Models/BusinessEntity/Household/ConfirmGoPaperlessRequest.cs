/*
 * Carries an employee number, item type, policy id and update status as a JSON payload, each
 * property written by Newtonsoft.Json under the camel-case key in its JsonProperty attribute.
 */
using Newtonsoft.Json;
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household
{
    /// <summary>
    /// This class shares its name with the one in the Paperless namespace, so a file importing both
    /// namespaces must qualify which one it means.
    /// </summary>
    public class ConfirmGoPaperlessRequest
    {
        [JsonProperty("employeeNumber")]
        public int EmployeeNumber { get; set; }

        [JsonProperty("itemType")]
        public string ItemType { get; set; }

        [JsonProperty("policyId")]
        public int PolicyId { get; set; }

        [JsonProperty("updateStatus")]
        public string UpdateStatus { get; set; }
    }
}
