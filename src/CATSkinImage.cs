/*
 * Skin that paints one image stretched to the requested rectangle and reports a preferred size of
 * at least the image's size. It also builds, on first request, a filtered highlight copy with the
 * same image name, and caches that copy.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using com.quavanex.catjdialog.theme;

namespace com.quavanex.catjdialog.theme
{
	public class CATSkinImage : CATSkin
	{
    private CATSkin _highlight = null;
    private String _imageName;
    private CATIImage _image;
    /// <summary>
    /// A null Image attribute makes the theme's getImage return null, so paint then draws nothing
    /// and getHighlight returns null.
    /// </summary>
    public CATSkinImage(CATTheme iTheme, CATTheme.ThSkin skin) : base(iTheme, skin)
    {
      _imageName = skin._image;
      _image = iTheme.getImage(_imageName);

    }
    [JavaFlags(0x4)]
    public CATSkinImage(String iName, CATIImage iImage)
    {
      _imageName = iName;
      _image = iImage;
    }
    static CATIImage getHighlight(CATIImage iSrc, CATIImageFilter iFilter)
    {
      return CATImageFactory.getFilteredImage(iSrc, iFilter);
    }
    public virtual String getImageName()
    {
      return _imageName;
    }
    public override void paint(CATIGraphicContext iG, int x, int y, int w, int h)
    {
      if (_image != null)
        iG.drawImage(_image, x, y, w, h);
    }
    public override CATSize getPreferredSize()
    {
      int width = 1;
      int height = 1;

      if (_image != null)
      {
        width = _image.getWidth();
        height = _image.getHeight();
      }

      // Example: a 16x16 image with margin x 2 and w 2 gives width 16; with no image the 1x1
      // fallback gives width max(4, 1) = 4.
      return new CATSize(java.lang.Math.max(_margins.x + _margins.w,
                                                  width),

                         java.lang.Math.max(_margins.y + _margins.h,
                                                  height));
    }
    [JavaFlags(0x4)]
    protected internal override CATSkin getHighlight(CATIImageFilter iFilter)
    {
      if (_image == null)
        return null;

      // Later calls return this cached skin whatever filter they pass.
      if (_highlight != null)
        return _highlight;

      _highlight = new CATSkinImage(_imageName,
                                    getHighlight(_image, iFilter));
      return _highlight;
    }
  }

}
