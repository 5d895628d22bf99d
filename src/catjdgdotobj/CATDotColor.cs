/*
 * Wraps an opaque RGB colour in a System.Drawing.Color built from three boxed integers, and gives
 * back its channels and its hexadecimal name.
 */
using System;

using java.lang;

using com.quavanex.catjdialog.theme;

namespace com.quavanex.catjdialog.catjdgdotobj
{
	/// <summary>
	/// The .NET backend's colour, made by CATColorFactory.
	/// </summary>
	public class CATDotColor : CATIColor
	{
    private System.Drawing.Color _color;
    public CATDotColor(Integer r, Integer g, Integer b)
    {
      // FromArgb throws ArgumentException when a channel lies outside 0 to 255, and alpha is
      // always 255.
      _color = System.Drawing.Color.FromArgb(r.intValue(), g.intValue(), b.intValue());
    }
    /// <summary>
    /// The HTML form, "#FF8000".
    /// </summary>
    public virtual String getName()
    {
      return String.Format("#{0:X2}{1:X2}{2:X2}", _color.R, _color.G, _color.B);
    }
    public virtual int getRed()
    {
      return _color.R;
    }
    public virtual int getGreen()
    {
      return _color.G;
    }
    public virtual int getBlue()
    {
      return _color.B;
    }
  }

}
