namespace com.quavanex.catjdialog.theme {
using java.lang;

/// <summary>
/// Fallback skin with a 1x1 preferred size and no images.
/// </summary>
public class CATSkinDefault : CATSkin
{
  public CATSkinDefault(CATTheme iTheme, CATTheme.ThSkin skin) : base(iTheme, skin)
  {
  }
  public CATSkinDefault () : base()
  {
  }

  /** Inquery of the prefered size of the decoration.

      The automatic layout management use this for computing minimum size.
      Because the component size is not restrained to this size, the 
      shape will be tiled to the component.

      @return CATSize : preferred size */
  public override CATSize getPreferredSize()
  {
    return new CATSize(1,1);
  }

  public override void paint(CATIGraphicContext iG, int x, int y, int w, int h)
  {
    // A null colour is passed through, so the graphic context decides what to fill with.
    iG.fillRect(null,x,y,w,h);
  }
}
}
