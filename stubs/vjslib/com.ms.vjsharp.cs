// Stand-in for the J# class library's com.ms.vjsharp namespaces: the attributes the J# compiler
// leaves on converted code, and the helpers the theme module calls.
using System;

namespace com.ms.vjsharp.cor
{
  public sealed class JavaInterfaceAttribute : Attribute
  {
  }

  public sealed class JavaFlagsAttribute : Attribute
  {
    public JavaFlagsAttribute(int flags)
    {
    }
  }

  public sealed class JavaInterfacesAttribute : Attribute
  {
    public JavaInterfacesAttribute(string interfaces)
    {
    }
  }

  public sealed class JavaThrownExceptionsAttribute : Attribute
  {
    public JavaThrownExceptionsAttribute(string exceptions)
    {
    }
  }
}

namespace com.ms.vjsharp.lang
{
  public sealed class ThrowableWrapper
  {
    public static java.lang.Throwable wrapThrowable(Exception e)
    {
      return e as java.lang.Throwable ?? new java.lang.Throwable(e.Message, e);
    }
  }

  public sealed class ObjectImpl
  {
    /// <summary>
    /// A shallow copy, as Object.clone makes.
    /// </summary>
    public static object clone(object o)
    {
      return typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(o, null);
    }
    /// <summary>
    /// Object.toString: the class name and the hash code in hexadecimal.
    /// </summary>
    public static string jloToString(object o)
    {
      return o.GetType().FullName + "@" + o.GetHashCode().ToString("x");
    }
  }

  /// <summary>
  /// java.lang.String's methods on System.String, with Java's begin and end indices.
  /// </summary>
  public sealed class StringImpl
  {
    public static int lastIndexOf(string s, string str)
    {
      return s.LastIndexOf(str, StringComparison.Ordinal);
    }
    public static string substring(string s, int beginIndex)
    {
      return s.Substring(beginIndex);
    }
    public static string substring(string s, int beginIndex, int endIndex)
    {
      return s.Substring(beginIndex, endIndex - beginIndex);
    }
    public static bool endsWith(string s, string suffix)
    {
      return s.EndsWith(suffix, StringComparison.Ordinal);
    }
    public static int length(string s)
    {
      return s.Length;
    }
  }
}

namespace com.ms.vjsharp.util
{
  public sealed class Utilities
  {
    /// <summary>
    /// Java's float to int cast: NaN gives 0, values out of range give the nearest bound.
    /// </summary>
    public static int floatToInt(float f)
    {
      if (float.IsNaN(f))
        return 0;
      if (f >= int.MaxValue)
        return int.MaxValue;
      if (f <= int.MinValue)
        return int.MinValue;
      return (int)f;
    }
  }
}
