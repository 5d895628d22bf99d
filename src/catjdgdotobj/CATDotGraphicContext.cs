using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using com.quavanex.catjdialog.theme;

namespace com.quavanex.catjdialog.catjdgdotobj
{
	/// <summary>
	/// Draws onto a CATDotImage's bitmap. Scaled images keep sharp edges.
	/// </summary>
	public class CATDotGraphicContext : CATIGraphicContext
	{
    private Bitmap _target;
    public CATDotGraphicContext(Bitmap iTarget)
    {
      _target = iTarget;
    }
    internal static Color toColor(CATIColor iColor)
    {
      return Color.FromArgb(iColor.getRed(), iColor.getGreen(), iColor.getBlue());
    }
    private Graphics open()
    {
      Graphics g = Graphics.FromImage(_target);
      g.InterpolationMode = InterpolationMode.NearestNeighbor;
      g.PixelOffsetMode = PixelOffsetMode.Half;
      return g;
    }
    /// <summary>
    /// At the image's own size.
    /// </summary>
    public virtual void drawImage(CATIImage image, int x, int y)
    {
      drawImage(image, x, y, image.getWidth(), image.getHeight());
    }
    public virtual void drawImage(CATIImage image, int x, int y, int w, int h)
    {
      using (Graphics g = open())
        g.DrawImage(((CATDotImage)image).getVisibleBitmap(), x, y, w, h);
    }
    /// <summary>
    /// A null colour fills with the system's control colour.
    /// </summary>
    public virtual void fillRect(CATIColor color, int x, int y, int w, int h)
    {
      using (Graphics g = open())
      using (Brush brush = new SolidBrush((color != null) ? toColor(color) : SystemColors.Control))
        g.FillRectangle(brush, x, y, w, h);
    }
    /// <summary>
    /// x and y are the top left of the text.
    /// </summary>
    public virtual void drawString(CATIFont font, CATIColor color, String label, int x, int y)
    {
      using (Graphics g = open())
      using (Brush brush = new SolidBrush(toColor(color)))
        g.DrawString(label, ((CATDotFont)font).getFont(), brush, x, y);
    }
  }

}
