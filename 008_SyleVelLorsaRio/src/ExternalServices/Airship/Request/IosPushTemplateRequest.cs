/*
 * iOS template push with an IosAudience, device type strings and Merge_Data in place of a
 * Notification alert.
 */
using System;

namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    public class IosPushTemplateRequest
    {
        public IosAudience audience { get; set; }
        public String[] device_types { get; set; }
        public Merge_Data merge_data { get; set; }
    }
}
