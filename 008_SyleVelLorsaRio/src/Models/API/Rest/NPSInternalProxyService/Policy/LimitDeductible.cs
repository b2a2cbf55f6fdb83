/*
 * Two text forms of a limit or deductible: one for display, one for print.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class LimitDeductible
    {
        public string DisplayValue { get; set; }
        public string PrintValue { get; set; }
    }
}
