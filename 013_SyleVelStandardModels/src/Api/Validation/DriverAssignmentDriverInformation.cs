/*
 * Identifies a driver for driver-assignment validation by driver and quote number, with experience
 * text and status.
 */
using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Api.Validation
{
    public class DriverAssignmentDriverInformation
    {
        public int DriverNumber { get; set; }
        public int QuoteNumber { get; set; }
        public string USDrivingExperience { get; set; }
        public DriverStatusEnum DriverStatus { get; set; }
    }
}
