/*
 * Paints a solid colour with an optional border _borderWidth thick, whose strips sit _outMargin in
 * from each edge. Missing theme colours fall back to a white fill and a black border. getHighlight
 * is not overridden, so a highlight returns this same skin unchanged.
 */
namespace com.quavanex.catjdialog.theme {
using System;
using java.lang;

public class CATSkinFlat : CATSkin
{
  CATIColor _color;
  CATIColor _border;
  int _borderWidth;
  int _outMargin;



  public CATSkinFlat(CATTheme iTheme, CATTheme.ThSkin skin) : base(iTheme, skin)
  {
    _color=iTheme.getColor(skin._color);
    if (_color == null) _color=CATColorFactory.getColor(255,255,255);
    _border=iTheme.getColor(skin._borderColor);
    if (_border == null) _border=CATColorFactory.getColor(0,0,0);
    _borderWidth=skin._borderWidth;
    _outMargin=skin._outMargin;
  }


public override CATSize getPreferredSize()
{
  // For example, a border of 1 and an outer margin of 2 give 2+4 = 6 on each axis, unless the
  // summed margins are larger.
  return  new CATSize(System.Math.Max(_borderWidth*2+2*_outMargin,_margins.x+_margins.w),System.Math.Max(_borderWidth*2+2*_outMargin,_margins.y+_margins.h));
}


  public override void  paint (CATIGraphicContext iG, int x, int y, int w, int h) 
  {
    iG.fillRect(_color,x+_borderWidth,y+_borderWidth,w-2*_borderWidth,h-2*_borderWidth);
    if (_borderWidth > 0) 
    {
      iG.fillRect(_border,x+_outMargin,y+_outMargin,w-2*_outMargin,_borderWidth); 
      iG.fillRect(_border,x+_outMargin,y+h-_borderWidth-_outMargin,w-2*_outMargin,_borderWidth); 
      iG.fillRect(_border,x+_outMargin,y+_outMargin,_borderWidth, h-2*_outMargin); 
      iG.fillRect(_border,x+w-_borderWidth-_outMargin,y+_outMargin,_borderWidth, h-2*_outMargin); 
    }
  }


  public  virtual int getBorderWidth()
  {
    return _borderWidth;
  }

  public virtual CATIColor getBorderColor()
  {
    return _border;
  }

  public  virtual CATIColor getColor()
  {
    return _color;
  }
}
}
