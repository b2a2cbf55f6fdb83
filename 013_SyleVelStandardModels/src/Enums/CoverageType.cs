/*
 * Three coverage categories on one line, valued zero, one and two.
 */
namespace SyleVel.Standard.Models.Enums;

public enum CoverageType
{
    Liability, PhysDam, Fee
}
