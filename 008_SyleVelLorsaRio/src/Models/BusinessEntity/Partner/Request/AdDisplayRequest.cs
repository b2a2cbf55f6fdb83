/*
 * Describes the visitor context for an ad display request: network address, local hour, media and
 * plan codes, browser data and a mobile flag, with applicant details nested in AdDisplayDetails.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Partner.Request
{
    public class AdDisplayRequest
    {
        public string IpAddress { get; set; }
        public int LocalHour { get; set; }
        public string MediaCode { get; set; }
        public string PlanCode { get; set; }
        public string UserAgent { get; set; }
        public string Language { get; set; }
        public string Url { get; set; }
        public bool IsMobile { get; set; }

        public AdDisplayDetails AdDisplayDetails { get; set; }
    }
}
