/*
 * String-backed enum for to-do proof status. Each string converts implicitly into a new instance,
 * and null converts back to a null string. Equals and CompareTo defer to EnumString.
 */
namespace SyleVel.Standard.Models.Enums;

public class ToDoProofStatusEnum(string value) : EnumString(value), IEquatable<ToDoProofStatusEnum>, IComparable<ToDoProofStatusEnum>
{
    public static implicit operator ToDoProofStatusEnum(string value) => new(value);
    public static implicit operator string(ToDoProofStatusEnum value) => value?.ToString();
    public bool Equals(ToDoProofStatusEnum other) => base.Equals(other);
    public int CompareTo(ToDoProofStatusEnum other) => base.CompareTo(other);
}
