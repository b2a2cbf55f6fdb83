/*
 * Payment response codes whose Description attributes hold readable text. None is the zero
 * default.
 */
using System.ComponentModel;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments
{
    public enum ResponseCode
    {
        [Description("None")]
        None,

        [Description("Approved")]
        A,
        [Description("Declined")]
        D,
        [Description("Error")]
        E
    }
}
