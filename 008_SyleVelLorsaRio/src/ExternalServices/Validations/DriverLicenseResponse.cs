/*
 * License validation reply whose Messages starts as an empty list, so it stays non-null unless
 * explicitly assigned null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.Validations
{
    public class DriverLicenseResponse
    {
        public Item Item { get; set; }
        public bool Success { get; set; }
        public List<string> Messages { get; set; } = new List<string>();
    }
}
