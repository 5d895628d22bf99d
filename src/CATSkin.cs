namespace com.quavanex.catjdialog.theme {


/// <summary>
/// Base of the themed backgrounds; margins default to 2 on every side.
/// </summary>
public abstract class CATSkin
{
  protected internal  CATRect _margins;

  public CATSkin(CATTheme iTheme, CATTheme.ThSkin skin) : this()
  {
    // A null skin description keeps the default margins set by the chained constructor.
    if (skin != null) _margins = skin.getMargins();
  }
  /** Inquery of the internal margins.

      The automatic layout management use this for computing internal
     margins. (the margin of the decoration inside the component)

      @return CATRect : margins */
  public virtual CATRect getMargins()
  {
    return _margins;
  }
  /// <summary>
  /// By default a skin is its own highlight; subclasses with images return a filtered copy.
  /// </summary>
  protected internal virtual CATSkin getHighlight(CATIImageFilter iFilter)
  {
    return this;
  }
  public abstract void paint (CATIGraphicContext iG, int x, int y, int w, int h);
  public abstract CATSize getPreferredSize();
  protected internal CATSkin() : base()
  {
    _margins=new CATRect(2,2,2,2);
  }
} 
}
