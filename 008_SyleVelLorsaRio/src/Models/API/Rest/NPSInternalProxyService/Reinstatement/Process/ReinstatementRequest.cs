/*
 * Asks to reinstate the policy with integer PolicyId, carrying whether the statement-of-no-loss
 * box was checked.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Reinstatement.Process
{
    /// <summary>
    /// Reinstatement Request
    /// </summary>
    public class ReinstatementRequest
    {
        public int PolicyId { get; set; }
        public bool IsStatementOfNoLossChecked { get; set; }
    }
}
