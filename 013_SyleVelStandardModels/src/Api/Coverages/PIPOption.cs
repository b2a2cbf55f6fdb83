/*
 * Names one PIP option and lists its limits.
 */
#region using directives

using System.Collections.Generic;

#endregion

namespace SyleVel.Standard.Models.Api.Coverages;

public class PIPOption
{
    public IList<PIPLimit> Limits { get; set; }
    public string OptionName { get; set; }
}
