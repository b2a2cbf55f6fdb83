/*
 * Search result container: NadaSearchData wraps a list of NadaSearchResult records, each
 * describing one vehicle match with its values and physical details.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    /// <summary>
    /// The list starts empty, so a search with no matches yields an empty list rather than null
    /// unless it is overwritten.
    /// </summary>
    public class NadaSearchData
    {
        public List<NadaSearchResult> SearchResults { get; set; } = new List<NadaSearchResult>();
    }

    /// <summary>
    /// Monetary values and the year are kept as strings, while length, manufacturing id and slide
    /// count are ints, so callers must parse the value fields before any arithmetic.
    /// </summary>
    public class NadaSearchResult
    {
        public string AverageValue { get; set; }
        public string CoachDesign { get; set; }
        public string Company { get; set; }
        public string Corporation { get; set; }
        public string FloorPlan { get; set; }
        public string FuelType { get; set; }
        public string NadaValueHigh { get; set; }
        public int Length { get; set; }
        public string LengthAndWidth { get; set; }
        public string NadaValueLow { get; set; }
        public string Manufacturer { get; set; }
        public int ManufacturingId { get; set; }
        public string Model { get; set; }
        public string Year { get; set; }
        public int NumOfSlides { get; set; }
        public string Style { get; set; }
        public string TypeDescription { get; set; }
        public string VehicleClass { get; set; }
        public string VehicleType { get; set; }
    }
}
