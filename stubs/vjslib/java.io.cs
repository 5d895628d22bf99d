// Stand-in for the J# class library's java.io: only the members the theme module, its backend and
// its callers use, over System.IO.
namespace java.io
{
  public class File
  {
    private readonly string _path;
    public File(string pathname)
    {
      _path = pathname;
    }
    public virtual string getPath()
    {
      return _path;
    }
    public override string ToString()
    {
      return _path;
    }
  }

  public abstract class Reader
  {
    /// <summary>
    /// Reads up to len characters into cbuf from off; gives -1 at the end of the stream.
    /// </summary>
    public abstract int read(char[] cbuf, int off, int len);
    public virtual void close()
    {
    }
  }

  public class StringReader : Reader
  {
    private readonly string _s;
    private int _next = 0;
    public StringReader(string s)
    {
      _s = s;
    }
    public override int read(char[] cbuf, int off, int len)
    {
      if (_next >= _s.Length)
        return -1;
      int n = System.Math.Min(len, _s.Length - _next);
      _s.CopyTo(_next, cbuf, off, n);
      _next += n;
      return n;
    }
  }

  /// <summary>
  /// The concrete streams below write through a System.IO stream.
  /// </summary>
  public abstract class OutputStream
  {
    protected System.IO.Stream _stream;
    public virtual void write(byte[] b, int off, int len)
    {
      _stream.Write(b, off, len);
    }
    public virtual void close()
    {
      _stream.Close();
    }
  }

  public class FileOutputStream : OutputStream
  {
    public FileOutputStream(string name)
    {
      _stream = System.IO.File.Create(name);
    }
  }

  public class ByteArrayOutputStream : OutputStream
  {
    public ByteArrayOutputStream()
    {
      _stream = new System.IO.MemoryStream();
    }
    public virtual byte[] toByteArray()
    {
      return ((System.IO.MemoryStream)_stream).ToArray();
    }
  }
}
