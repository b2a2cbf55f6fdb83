/*
 * Names the driving coverage and lists the trigger-value selections that go with it.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages
{
    public class Triggers
    {
        public string DrivingCoverage { get; set; }

        public IList<Selections> Selections { get; set; }
    }
}
