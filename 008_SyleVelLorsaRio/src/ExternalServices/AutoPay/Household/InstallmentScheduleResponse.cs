using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.AutoPay.Household
{
    /// <summary>
    /// Represents an AutoPay FI service installment schedule response object.
    /// </summary>
    [JsonArray]
    public class InstallmentScheduleResponse : Collection<InstallmentScheduleInfo>
    {
    }
}
