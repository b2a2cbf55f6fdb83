/*
 * Cancellation methods with explicit values zero to four; ProRata is the default.
 */
namespace SyleVel.Standard.Models.Enums;

public enum CancellationMethods
{
    ProRata = 0,
    ProRata90 = 1,
    Flat = 2,
    ShortRate = 3,
    ProRata97 = 4
}
