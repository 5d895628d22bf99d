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
  const int _threshold1 = 200;
  const int _threshold2 = 180;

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
}
}
