/*
 * Defines internal attribute types in the namespaces where the C# compiler looks them up by full
 * name, so it can record readonly refs, unmanaged constraints, nullable annotations, ref safety
 * rules, ref readonly parameters, params collections and embedded types in metadata. None of them
 * holds logic: the nullable and ref-safety attributes only keep their constructor arguments in
 * public readonly fields.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace System.Runtime.CompilerServices
{
    internal sealed class IsReadOnlyAttribute : Attribute
    {
        public IsReadOnlyAttribute() { }
    }
    
    internal sealed class IsUnmanagedAttribute : Attribute
    {
        public IsUnmanagedAttribute() { }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute : System.Attribute
    {
        public readonly System.Byte[] NullableFlags;

        /// <summary>
        /// Wraps the single flag in a one-element array, so readers of NullableFlags handle both
        /// constructors the same way.
        /// </summary>
        public NullableAttribute(System.Byte flag)
        {
            NullableFlags = new Byte[] { flag };
        }

        /// <summary>
        /// Keeps the caller's array itself rather than a copy, and accepts null without a check.
        /// </summary>
        public NullableAttribute(System.Byte[] flags)
        {
            NullableFlags = flags;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableContextAttribute : System.Attribute
    {
        /// <summary>
        /// Holds one byte of the same kind as an entry of NullableAttribute.NullableFlags, applied
        /// to a whole type or method.
        /// </summary>
        public readonly System.Byte Flag;

        public NullableContextAttribute(System.Byte flag)
        {
            Flag = flag;
        }
    }

    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed partial class RefSafetyRulesAttribute : System.Attribute
    {
        /// <summary>
        /// Stored unchanged; AttributeUsage allows it only on a module, once.
        /// </summary>
        public readonly System.Int32 Version;

        public RefSafetyRulesAttribute(System.Int32 version)
        {
            Version = version;
        }
    }
    
    /// <summary>Identifies a parameter as needing to refer to a variable rather than a value.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
    [ExcludeFromCodeCoverage]
    internal sealed class RequiresLocationAttribute : Attribute
    {
        /// <summary>Initializes the attribute.</summary>
        public RequiresLocationAttribute() { }
    }
    
    [AttributeUsage(AttributeTargets.Parameter, Inherited = true, AllowMultiple = false)]
    [ExcludeFromCodeCoverage]
    internal sealed class ParamCollectionAttribute : Attribute
    {
        /// <summary>Initializes the attribute.</summary>
        public ParamCollectionAttribute() { }
    }
}

namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// AttributeTargets.All lets this marker go on any declaration, the other attribute classes
    /// included.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    // Roslyn generated attribute, don't include in test coverage
    [ExcludeFromCodeCoverage]
    internal sealed class EmbeddedAttribute : Attribute
    {
        /// <summary>Initializes the attribute.</summary>
        public EmbeddedAttribute() { }
    }
}
