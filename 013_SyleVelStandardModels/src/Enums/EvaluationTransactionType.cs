/*
 * Evaluation transaction kinds; DefaultType is zero and thus the default value.
 */
namespace SyleVel.Standard.Models.Enums;

public enum EvaluationTransactionType
{
    DefaultType,
    NewBusiness,
    EndorsementINFreeLook,
    EndorsementAFTERFreeLook,
    Renewal
}
