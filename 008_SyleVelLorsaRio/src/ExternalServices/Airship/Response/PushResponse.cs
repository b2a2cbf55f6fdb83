/*
 * Push result with an ok flag, an operation id and push id strings; the other three arrays hold
 * elements typed only as object.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Response
{
    using System;

    public class PushResponse
    {
        public bool ok { get; set; }
        public string operation_id { get; set; }
        public String[] push_ids { get; set; }
        public Object[] message_ids { get; set; }
        public Object[] content_urls { get; set; }
        public Object[] localized_ids { get; set; }
    }
}
