/*
 * Holds history details for one vehicle and builds a display name from its year, make and model.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.VehicleHistory
{
    public class VehicleHistoryModel
    {
        public bool IsVehicleHistoryRequired { get; set; } = true;

        public string TitleDuration { get; set; }

        public bool BrandedTitle { get; set; }

        public bool? Accident { get; set; }

        public int VehicleNum { get; set; }

        public int HistoryId { get; set; }

        public string Source { get; set; }

        public string Year { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        /// <summary>
        /// Joins the parts with single spaces: "2019", "X" and "Y" give "2019 X Y". A null part
        /// leaves a double space.
        /// </summary>
        public string DisplayName { get { return string.Format("{0} {1} {2}", Year, Make, Model); } }
    }
}
