/*
 * Describes one PIP limit: its value and display text, print texts, default flag, and the parent
 * selections attached to it.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages;

public class PIPLimit
{
    public string DisplayLimit { get; set; }
    public string Limit { get; set; }
    public IList<PIPSelection> Selections { get; set; }
    public string PrintCoverageDisplay { get; set; }
    public string PrintLimitDisplay { get; set; }
    public bool IsDefault { get; set; }
}
