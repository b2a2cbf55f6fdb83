using SyleVel.Standard.Models.Underwriting;

namespace SyleVel.Standard.Models.Container.Underwriting;

/// <summary>
/// A to-do that asks the insured for proof, as listed by the quote service's GetProofCodes.
/// </summary>
[Serializable]
public class ProofCodeToDo : ToDo
{
}
