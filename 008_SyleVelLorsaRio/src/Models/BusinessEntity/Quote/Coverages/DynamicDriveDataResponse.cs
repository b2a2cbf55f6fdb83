/*
 * Returns enrollment state and the driver list for the DynamicDrive option, together with fixed
 * heading, help and option text. The text members are get-only expressions, except Heading, which
 * is a writable field.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    public class DynamicDriveDataResponse
    {
        public string Value { get; set; }
        public bool IsEnrolled { get; set; }
        /// <summary>
        /// A new list is built on every read, so changes made to a returned list do not persist.
        /// The keys have no spaces; the display values do.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> DynamicDriveListOptions => new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string,string>("Enrolled","Enrolled"),
            new KeyValuePair<string,string>("NotEnrolled","Not Enrolled")
        };

        public List<DynamicDriverData> DynamicDrivers = new List<DynamicDriverData>();
        public string Header => "ENROLL IN DYNAMICDRIVE TO SAVE IMMEDIATELY";

        public string Header2 => "Get rewarded for your safe driving behavior.";

        public string ImagePath => "";
        public string ImageASCPath => "";
        public string Description => "DynamicDrive";
        public string HelpText => "Enroll in our DynamicDrive program and save up to 10% immediately. Your driving behaviors will be measured through an app. Safe drivers can be eligible for additional savings at renewal. Smartphone is required to enroll.";

        public string LearnMore => "Learn More";
        public string Heading = "Download an app to monitor your driving behaviors.";
        

    }
}
