/*
 * Names a policy, an e-signature event, and the employee number and user name behind an update
 * request.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Esignature.Request
{
    public class UpdateEventWithRecipientDetailsRequest
    {
        public int PolicyId { get; set; }
        public string EsignEvent { get; set; }
        public int EmployeeNumber { get; set; }
        public string UserName { get; set; }
    }
}
