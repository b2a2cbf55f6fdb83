/*
 * Progress stages of a payment procedure. Each Description attribute holds readable text such as
 * "NPS Save complete". That text is reached only by reading the attribute, because ToString
 * returns the member name.
 */
using System.ComponentModel;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments
{
    public enum ProcedureStatus
    {
        [Description("Uninitialized")]
        Uninitialized,
        [Description("CAR complete")]
        CARComplete,
        [Description("NPS Load complete")]
        NPSLoadComplete,
        [Description("NPS Save complete")]
        NPSSaveComplete,
        [Description("NPS Cancel complete")]
        NPSCancelComplete,
        [Description("NPS Update complete")]
        NPSUpdateComplete,
        [Description("NPS Use complete")]
        NPSUseComplete
    }
}
