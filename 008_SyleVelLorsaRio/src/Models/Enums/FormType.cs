/*
 * Form kinds serialized by name, with PolicyHistory at 0 and PolicyDocuments at 1.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

public enum FormType
{
    [EnumMember] PolicyHistory = 0,
    [EnumMember] PolicyDocuments
}
