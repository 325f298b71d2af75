// Stands in for IKVM's runtime and Java class library, which no registry here serves:
// the attributes IKVM puts on compiled Java code, and the class literal behind Foo.class.
using System;

namespace IKVM.Attributes
{
    /// <summary>
    /// Ignores its table, which IKVM uses for Java line numbers in stack traces.
    /// </summary>
    public class LineNumberTableAttribute : Attribute
    {
        public LineNumberTableAttribute(byte[] table)
        {
        }

        public LineNumberTableAttribute(ushort line)
        {
        }
    }

    public class HideFromJavaAttribute : Attribute
    {
    }

    [Flags]
    public enum Modifiers
    {
        Public = 0x0001,
        Private = 0x0002,
        Static = 0x0008,
        Final = 0x0010,
        Synthetic = 0x1000,
        Enum = 0x4000
    }

    public class ModifiersAttribute : Attribute
    {
        public ModifiersAttribute(Modifiers modifiers)
        {
        }
    }

    public class InnerClassAttribute : Attribute
    {
        public InnerClassAttribute(string innerClassName, Modifiers modifiers)
        {
        }
    }

    public class SignatureAttribute : Attribute
    {
        public SignatureAttribute(string signature)
        {
        }
    }
}

namespace ikvm.@internal
{
    public static class ClassLiteral<T>
    {
        public static readonly java.lang.Class Value = new java.lang.Class(typeof(T));
    }
}
