using System;
using System.Drawing;

using java.lang;

using com.quavanex.catjdialog.theme;

namespace com.quavanex.catjdialog.catjdgdotobj
{
	/// <summary>
	/// The .NET backend's font, made by CATFontFactory; CATIFont's style bits have FontStyle's
	/// values.
	/// </summary>
	public class CATDotFont : CATIFont
	{
    private String _family;
    private int _style;
    private int _size;
    private Font _font;
    public CATDotFont(String family, Integer style, Integer size)
    {
      _family = family;
      _style = style.intValue();
      _size = size.intValue();
      _font = new Font(family, _size, (FontStyle)_style);
    }
    internal virtual Font getFont()
    {
      return _font;
    }
    /// <summary>
    /// The size the string takes in this font, rounded up.
    /// </summary>
    public virtual CATSize getStringDimension(String str)
    {
      using (Bitmap bitmap = new Bitmap(1, 1))
      using (Graphics g = Graphics.FromImage(bitmap))
      {
        SizeF size = g.MeasureString(str, _font);
        return new CATSize((int)System.Math.Ceiling(size.Width), (int)System.Math.Ceiling(size.Height));
      }
    }
    public virtual String getFamily()
    {
      return _family;
    }
    public virtual int getStyle()
    {
      return _style;
    }
    public virtual int getSize()
    {
      return _size;
    }
    /// <summary>
    /// GDI+ has no glyph query: only control and unassigned characters are refused.
    /// </summary>
    public virtual bool canDisplay(String label)
    {
      foreach (char c in label)
      {
        if (Char.IsControl(c) || Char.GetUnicodeCategory(c) == System.Globalization.UnicodeCategory.OtherNotAssigned)
          return false;
      }
      return true;
    }
  }

}
