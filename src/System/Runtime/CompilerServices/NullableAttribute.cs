/*
 * Declares two internal, sealed, non-inherited attributes that carry nullability flags as bytes.
 * NullableAttribute keeps an array of flags, and NullableContextAttribute keeps a single flag.
 */
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Property |
        AttributeTargets.Field |
        AttributeTargets.Event |
        AttributeTargets.Parameter |
        AttributeTargets.ReturnValue |
        AttributeTargets.GenericParameter,
        AllowMultiple = false,
        Inherited = false
    )]
    internal sealed partial class NullableAttribute : Attribute
    {
        /// <summary>
        /// Wraps the single byte in a one-element array, so both constructors leave NullableFlags
        /// as an array. For example, 1 becomes { 1 }.
        /// </summary>
        public NullableAttribute(byte NullableFlags) => this.NullableFlags = new[] { NullableFlags };
        public NullableAttribute(byte[] NullableFlags) => this.NullableFlags = NullableFlags;
    }

    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Struct |
        AttributeTargets.Method |
        AttributeTargets.Interface |
        AttributeTargets.Delegate,
        AllowMultiple = false,
        Inherited = false
    )]
    internal sealed partial class NullableContextAttribute : Attribute
    {
        public NullableContextAttribute(byte Flag) => this.Flag = Flag;
    }
}
