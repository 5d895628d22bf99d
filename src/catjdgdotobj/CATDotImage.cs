using System;
using System.Drawing;
using System.Drawing.Imaging;

using java.lang;

using com.quavanex.catjdialog.theme;

namespace com.quavanex.catjdialog.catjdgdotobj
{
	/// <summary>
	/// The .NET backend's image, an ARGB bitmap, made by CATImageFactory through these four
	/// constructors.
	/// </summary>
	public class CATDotImage : CATIImage
	{
    private Bitmap _bitmap;
    private CATIColor _transparent = null;
    /// <summary>
    /// Loads a gif, png or jpg file.
    /// </summary>
    public CATDotImage(java.io.File file)
    {
      using (Image image = Image.FromFile(file.getPath()))
        _bitmap = new Bitmap(image);
    }
    public CATDotImage(CATIImage src, Integer x, Integer y, Integer w, Integer h)
    {
      _bitmap = ((CATDotImage)src)._bitmap.Clone(new Rectangle(x.intValue(), y.intValue(), w.intValue(), h.intValue()),
                                                 PixelFormat.Format32bppArgb);
    }
    /// <summary>
    /// Every pixel's packed ARGB goes through the filter.
    /// </summary>
    public CATDotImage(CATIImage src, CATIImageFilter filter)
    {
      _bitmap = new Bitmap(((CATDotImage)src)._bitmap);
      for (int y = 0; y < _bitmap.Height; y++)
        for (int x = 0; x < _bitmap.Width; x++)
          _bitmap.SetPixel(x, y, Color.FromArgb(filter.filterRGB(x, y, _bitmap.GetPixel(x, y).ToArgb())));
    }
    /// <summary>
    /// A new buffer; where transparent is set, pixels of that colour are transparent when the image
    /// is drawn onto another or encoded as PNG.
    /// </summary>
    public CATDotImage(Integer w, Integer h, CATIColor transparent)
    {
      _bitmap = new Bitmap(w.intValue(), h.intValue(), PixelFormat.Format32bppArgb);
      _transparent = transparent;
    }
    /// <summary>
    /// The bitmap as it shows on another image: a copy with the transparent colour made
    /// transparent, or the bitmap itself.
    /// </summary>
    internal virtual Bitmap getVisibleBitmap()
    {
      if (_transparent == null)
        return _bitmap;

      Bitmap visible = new Bitmap(_bitmap);
      visible.MakeTransparent(CATDotGraphicContext.toColor(_transparent));
      return visible;
    }
    public virtual CATIGraphicContext getGraphicContext()
    {
      return new CATDotGraphicContext(_bitmap);
    }
    public virtual int getWidth()
    {
      return _bitmap.Width;
    }
    public virtual int getHeight()
    {
      return _bitmap.Height;
    }
    public virtual void encodeJPEG(java.io.OutputStream iStream)
    {
      encode(_bitmap, ImageFormat.Jpeg, iStream);
    }
    public virtual void encodePNG(java.io.OutputStream iStream)
    {
      encode(getVisibleBitmap(), ImageFormat.Png, iStream);
    }
    private static void encode(Bitmap iBitmap, ImageFormat iFormat, java.io.OutputStream iStream)
    {
      System.IO.MemoryStream encoded = new System.IO.MemoryStream();
      iBitmap.Save(encoded, iFormat);
      iStream.write(encoded.ToArray(), 0, (int)encoded.Length);
    }
  }

}
