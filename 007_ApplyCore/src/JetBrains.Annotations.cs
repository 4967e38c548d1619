using System;

namespace Apply.Core
{
    /// <summary>
    /// Kinds of condition an assertion can check.
    /// </summary>
    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3
    }

    /// <summary>
    /// Flags for how a collection is accessed; UpdatedContent also includes ModifyExistingContent.
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        None = 0x00000000,
        Read = 0x00000001,
        ModifyExistingContent = 0x00000002,
        UpdatedContent = ModifyExistingContent | 0x00000004,
    }

    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default combines Access, Assign and a fixed constructor signature.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        /// <summary>Only entity marked with attribute considered used.</summary>
        Access = 0x0001,
        /// <summary>Indicates implicit assignement to a member.</summary>
        Assign = 0x0002,
        /// <summary>
        /// Indicates implicit instantiation of a type with fixed constructor signature.
        /// That means any unused constructor parameters won't be reported as such.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 0x0004,
        /// <summary>Indicates implicit instantiation of a type.</summary>
        InstantiatedNoFixedConstructorSignature = 0x0008,
    }

    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default means the marked entity itself.
        /// </summary>
        Default = Itself,
        Itself = 1,
        /// <summary>Members of entity marked with attribute are considered used.</summary>
        Members = 2,
        /// <summary> Inherited entities are considered used. </summary>
        WithMembers = Itself | Members
    }

    /// <summary>
    /// The marked element never holds or returns null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate | AttributeTargets.Field)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
