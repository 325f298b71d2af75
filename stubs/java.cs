// Stands in for IKVM's runtime and Java class library, which no registry here serves:
// the parts of java.lang, java.io and java.util that the library calls.
using System.Collections.Generic;
using System.Reflection;

namespace java.lang
{
    public sealed class Class
    {
        internal readonly System.Type type;

        internal Class(System.Type type)
        {
            this.type = type;
        }
    }

    public abstract class Enum
    {
        private readonly string name;

        /// <summary>
        /// The ordinal is dropped here, unlike java.lang.Enum, which keeps it for ordinal() and
        /// compareTo().
        /// </summary>
        protected Enum(string name, int ordinal)
        {
            this.name = name;
        }

        public static Enum valueOf(Class enumType, string name)
        {
            // A Java enum's constants are what its static values() returns.
            MethodInfo values = enumType.type.GetMethod("values", BindingFlags.Public | BindingFlags.Static);
            foreach (Enum constant in (Enum[])values.Invoke(null, null))
            {
                if (constant.name == name)
                {
                    return constant;
                }
            }
            // A null name ends here with IllegalArgumentException in this stub, whereas
            // java.lang.Enum.valueOf throws NullPointerException.
            throw new IllegalArgumentException("No enum constant " + enumType.type.FullName + "." + name);
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class String
    {
        public static byte[] instancehelper_getBytes(string str, string charsetName)
        {
            return System.Text.Encoding.GetEncoding(charsetName).GetBytes(str);
        }
    }

    public class Throwable : System.Exception
    {
        public Throwable()
        {
        }

        public Throwable(string message) : base(message)
        {
        }

        public virtual void printStackTrace()
        {
            System.Console.Error.WriteLine(this);
        }
    }

    public class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(string message) : base(message)
        {
        }
    }

    public class IllegalArgumentException : Exception
    {
        public IllegalArgumentException(string message) : base(message)
        {
        }
    }
}

namespace java.io
{
    public class ByteArrayInputStream : System.IO.MemoryStream
    {
        public ByteArrayInputStream(byte[] buf) : base(buf, false)
        {
        }
    }

    public class IOException : java.lang.Exception
    {
    }
}

namespace java.util
{
    public class ArrayList
    {
        private readonly List<object> elements = new List<object>();

        public virtual bool add(object element)
        {
            elements.Add(element);
            return true;
        }

        public virtual int size()
        {
            return elements.Count;
        }

        public virtual object get(int index)
        {
            // An index out of range throws ArgumentOutOfRangeException here, not Java's
            // IndexOutOfBoundsException.
            return elements[index];
        }
    }
}
