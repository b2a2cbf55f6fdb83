/*
 * Combinable bit flags for term availability. The shifts give 1, 2 and 4, so NewBusiness combined
 * with RvOnly is 3, and None is 0.
 */
using System;

namespace SyleVel.LorsaRio.ExternalServices.Lookups
{
    [Flags]
    public enum AvailableTermFlags
    {
        None                  = 0x00,
        NewBusiness           = 0x01 << 0,
        RvOnly                = 0x01 << 1,
        AgentTermRestriction  = 0x01 << 2
    }
}
