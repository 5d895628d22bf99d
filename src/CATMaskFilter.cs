namespace com.quavanex.catjdialog.theme {
using java.lang;

public class CATMaskFilter : CATIImageFilter
{
  int _r;
  int _g;
  int _b;

  /// <summary>
  /// Thresholds on the 0..255 scale.
  /// </summary>
  const int _transparentThreshold = 200;
  const int _halfTransparentThreshold = 180;

  public CATMaskFilter()
  {
    // -1 marks that no mask colour is set.
    _r = -1;
    _g = -1;
    _b = -1;
  }


  public CATMaskFilter(CATTheme iTheme, CATTheme.ThFilter filter)
  {
    // The theme must resolve filter._color, since c is dereferenced without a null check.
    CATIColor c=iTheme.getColor(filter._color);
    _r = c.getRed();
    _g = c.getGreen();
    _b = c.getBlue();
  }

  public CATMaskFilter(int iRed,int iGreen,int iBlue)
  {
    _r = iRed;
    _g = iGreen;
    _b = iBlue;
  }

  /// <summary>
  /// rgb is packed ARGB. Pixels at _transparentThreshold brightness or more become transparent,
  /// at _halfTransparentThreshold or more half transparent; all take the mask colour when one is
  /// set.
  /// </summary>
  public virtual int filterRGB(int x, int y, int rgb)
  {
    int a = (rgb >> 24) & 0xFF;
    int r = (rgb >> 16) & 0xFF;
    int g = (rgb >> 8) & 0xFF;
    int b = rgb & 0xFF;

    int brightness = (r + g + b) / 3;
    if (brightness >= _transparentThreshold)
      a = 0;
    else if (brightness >= _halfTransparentThreshold)
      a = a / 2;

    if (_r != -1)
    {
      r = _r;
      g = _g;
      b = _b;
    }
    return (a << 24) | (r << 16) | (g << 8) | b;
  }
}
}
