/*
 * Vehicle option bits that combine with OR, so Cancelled plus IsNew gives 3.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    [Flags]
    public enum VehicleOptionFlag
    {
        None = 0,
        Cancelled = 1, 
        IsNew = 2
    }
}
