/*
 * Groups a policy's mortgage-bill structures with its id and term.
 */
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Shared.Client.Features.Household.MortgageBillStructure;

public class MortgageBillStructuresModel
{
    #region Properties

    public int PolicyId { get; set; }

    public PolicyTerm Term { get; set; }

    /// <summary>
    /// A null list and an empty list both give false.
    /// </summary>
    public bool HasMortgageBill => MortgageBillStructures != null && MortgageBillStructures.Count > 0;

    public List<MortgageBillStructureModel> MortgageBillStructures { get; set; }

    #endregion
}
