/*
 * Carries one ad's display data as plain settable properties with no checks: the bid, the
 * impression tag, click and call links, image links in three sizes, and text fields.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Partner
{
    public class AdDisplayInfo
    {
        public string ImpressionTag { get; set; }
        public double Bid { get; set; }
        public string ClickUrl { get; set; }
        public string CallUrl { get; set; }
        public int AdId { get; set; }
        public string DisplayUrl { get; set; }
        public string SmallImgUrl { get; set; }
        public string MedImgUrl { get; set; }
        public string LrgImgUrl { get; set; }
        public string Description { get; set; }
        public string Carrier { get; set; }
        public string HeadLine { get; set; }
    }
}
