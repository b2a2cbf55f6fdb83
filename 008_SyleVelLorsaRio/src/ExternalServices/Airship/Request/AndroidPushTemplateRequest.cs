/*
 * Android push that carries template Merge_Data in place of a Notification alert, plus audience
 * and device types.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    public class AndroidPushTemplateRequest
    {
        public AndroidAudience audience { get; set; }
        public string[] device_types { get; set; }
        public Merge_Data merge_data { get; set; }
    }
}
