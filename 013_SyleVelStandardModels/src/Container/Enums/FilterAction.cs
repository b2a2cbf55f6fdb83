/*
 * Filter actions valued zero to three in order; Default is the zero value.
 */
namespace SyleVel.Standard.Models.Container.Enums;

public enum FilterAction
{
    Default,
    Override,
    Remove,
    Exclude
}
