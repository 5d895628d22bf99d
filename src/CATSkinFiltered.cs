namespace com.quavanex.catjdialog.theme {
using java.lang;

/// <summary>
/// Skin that paints another named skin seen through a filter.
/// </summary>
public class CATSkinFiltered : CATSkin
{
   string _referenceName;
   CATTheme _theme;
   CATSkin _reference;
   CATIImageFilter _filter;


public CATSkinFiltered(CATTheme iTheme, CATTheme.ThSkin skin) : base(iTheme, skin)
{
  _theme=iTheme;
    _filter=iTheme.getFilter(skin._filter);
    _referenceName=skin._reference;
    // The referenced skin must already be resolvable in the theme; a null result throws here. A
    // skin that refers to itself would recurse.
    _reference=iTheme.getSkin(_referenceName).getHighlight(_filter);
}

public override void paint(CATIGraphicContext iG,int x,int y,int w,int h) 
{
    _reference.paint(iG,x,y,w,h);
}



  /** Inquery of the prefered size of the decoration.

      The automatic layout management use this for computing minimum size.
      Because the component size is not restrained to this size, the 
      shape will be tiled to the component.

      @return CATSize : preferred size */
  public override CATSize getPreferredSize()
  {
    return _reference.getPreferredSize();
  }


  /** Inquery of the internal margins.

      The automatic layout management use this for computing internal
      margins. (the margin of the decoration inside the component)

      @return CATRect : margins */
  public override CATRect getMargins()
  {
    // The margins come from the filtered reference, overriding those of its own description.
    return _reference.getMargins();
  }

protected internal override CATSkin getHighlight(CATIImageFilter iFilter)
{
  // Rebuilt from the named skin so iFilter applies first and this skin's own filter last.
  return _theme.getSkin(_referenceName).getHighlight(iFilter).getHighlight(_filter);
}
} 
}
