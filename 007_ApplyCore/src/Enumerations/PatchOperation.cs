/*
 * Serializes through EnumMember as the lowercase JSON Patch op names: replace, add, remove.
 */
using System.Runtime.Serialization;

namespace Apply.Core.Enumerations
{
    public enum PatchOperation
    {
        [EnumMember(Value = "replace")]
        Replace,
        [EnumMember(Value = "add")]
        Add,
        [EnumMember(Value = "remove")]
        Remove
    }
}
