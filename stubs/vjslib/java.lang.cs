// Stand-in for the J# class library's java.lang and java.lang.reflect: only the members the theme
// module calls, over the .NET base classes.
using System;
using System.Reflection;
using java.lang.reflect;

namespace java.lang
{
  public class Throwable : System.Exception
  {
    public Throwable(string message, System.Exception cause) : base(message, cause)
    {
    }
    public virtual void printStackTrace()
    {
      System.Console.Error.WriteLine(this);
    }
  }

  public sealed class Class
  {
    private readonly Type _type;
    private Class(Type type)
    {
      _type = type;
    }
    public static Class FromType(Type type)
    {
      return new Class(type);
    }
    /// <summary>
    /// Searches every assembly loaded in the application domain.
    /// </summary>
    public static Class forName(string name)
    {
      foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
      {
        Type type = assembly.GetType(name);
        if (type != null)
          return new Class(type);
      }
      // This stub throws a plain Throwable whose message names the exception, where Java throws
      // ClassNotFoundException.
      throw new Throwable("java.lang.ClassNotFoundException: " + name, null);
    }
    public Constructor getConstructor(Class[] parameterTypes)
    {
      ConstructorInfo info = _type.GetConstructor(Array.ConvertAll(parameterTypes, c => c._type));
      if (info == null)
        throw new Throwable("java.lang.NoSuchMethodException: " + _type.FullName + ".<init>", null);
      return new Constructor(info);
    }
    public string getName()
    {
      return _type.FullName;
    }
  }

  public sealed class Integer
  {
    private readonly int _value;
    public Integer(int value)
    {
      _value = value;
    }
    public int intValue()
    {
      return _value;
    }
    public static int parseInt(string s, int radix)
    {
      // Convert accepts only radix 2, 8, 10 or 16, and in base 16 FFFFFFFF wraps to -1, where Java
      // throws.
      return Convert.ToInt32(s, radix);
    }
  }

  public sealed class Float
  {
    public static string toString(float f)
    {
      // Whole values print without ".0", unlike Java's "1.0".
      return f.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
  }

  public sealed class Math
  {
    public static int max(int a, int b) { return System.Math.Max(a, b); }
    public static float max(float a, float b) { return System.Math.Max(a, b); }
    public static float min(float a, float b) { return System.Math.Min(a, b); }
  }

  public sealed class StringBuffer
  {
    private readonly System.Text.StringBuilder _builder = new System.Text.StringBuilder();
    public StringBuffer append(string s)
    {
      _builder.Append(s);
      return this;
    }
    public override string ToString()
    {
      return _builder.ToString();
    }
  }
}

namespace java.lang.reflect
{
  public sealed class Constructor
  {
    private readonly ConstructorInfo _info;
    internal Constructor(ConstructorInfo info)
    {
      _info = info;
    }
    public object newInstance(object[] args)
    {
      return _info.Invoke(args);
    }
    public Class getDeclaringClass()
    {
      return Class.FromType(_info.DeclaringType);
    }
  }
}
