/*
 * Reasons a payment item was canceled, numbered from None at 0; each member carries a Description
 * attribute that holds readable display text apart from the member name.
 */
using System.ComponentModel;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

public enum CancelReason
{
    [Description("None")]
    None,

    [Description("Information Updated")]
    InformationUpdated,

    [Description("Canceled By User")]
    CanceledByUser,

    [Description("Canceled By Purge 90 Days")]
    CanceledByPurge90Days,

    [Description("Canceled By Purge NSF Restriction")]
    CanceledByPurgeNSFRestrict
}
