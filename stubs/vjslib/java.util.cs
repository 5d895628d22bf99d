// Stand-in for the J# class library's java.util: only the members the theme module calls.
namespace java.util
{
  public interface Enumeration
  {
    bool hasMoreElements();
    object nextElement();
  }

  /// <summary>
  /// As in Java, get gives null for a missing key.
  /// </summary>
  public class Hashtable : System.Collections.Hashtable
  {
    public virtual object get(object key)
    {
      return this[key];
    }
    public virtual object put(object key, object value)
    {
      object old = this[key];
      this[key] = value;
      return old;
    }
  }

  public class Vector : System.Collections.ArrayList
  {
    public virtual void addElement(object o)
    {
      Add(o);
    }
    public virtual Enumeration elements()
    {
      return new VectorEnumeration(this);
    }
    private sealed class VectorEnumeration : Enumeration
    {
      private readonly Vector _vector;
      private int _next = 0;
      internal VectorEnumeration(Vector vector)
      {
        _vector = vector;
      }
      public bool hasMoreElements()
      {
        return _next < _vector.Count;
      }
      public object nextElement()
      {
        return _vector[_next++];
      }
    }
  }
}
