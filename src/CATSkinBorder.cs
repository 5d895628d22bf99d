/*
 * Draws a framed decoration from a centre colour and up to eight border images: four corners drawn
 * at their own size and four edges stretched between them. Each column width and row height is the
 * largest among the images on that side, so missing images count as 0 and a narrow edge is widened
 * to match its corners. getHighlight builds a copy with filtered images through CATImageFactory.
 */
namespace com.quavanex.catjdialog.theme {
using System;
using java.lang;

public class CATSkinBorder : CATSkin
{
  CATIColor _color;
  CATIImage _left, _leftTop, _top, _topRight, _right, _rightBottom, _bottom, _bottomLeft;

 /** Constructor.

      @param iTheme : Theme in which the images and colors of the skin are searched
      @param skin : Description of the skin
    */
  public CATSkinBorder(CATTheme iTheme, CATTheme.ThSkin skin) : base(iTheme, skin)
  {
    // Theme lookups may give null for any part; paint skips null images, and the size methods
    // count them as 0.
    _color= iTheme.getColor(skin._color);
    _left=iTheme.getImage(skin._left);
    _leftTop=iTheme.getImage(skin._leftTop);
    _top=iTheme.getImage(skin._top);
    _topRight=iTheme.getImage(skin._topRight);
    _right=iTheme.getImage(skin._right);
    _rightBottom=iTheme.getImage(skin._rightBottom);
    _bottom=iTheme.getImage(skin._bottom);
    _bottomLeft=iTheme.getImage(skin._bottomLeft);
  }


  /// <summary>
  /// Parameters go row by row from the top-left corner, unlike the field order; getHighlight passes
  /// its images in this order.
  /// </summary>
  public CATSkinBorder(CATIColor iColor, 
                       CATIImage iLeftTop, CATIImage iTop, CATIImage iTopRight, 
                       CATIImage iLeft, CATIImage iRight, 
                       CATIImage iBottomLeft, CATIImage iBottom, CATIImage iRightBottom,
                       CATRect iMargins) : base()
  {
    _color=iColor; 
    _left=iLeft;
    _right=iRight;
    _leftTop=iLeftTop;
    _top=iTop;
    _topRight=iTopRight;
    _rightBottom=iRightBottom;
    _bottom=iBottom;
    _bottomLeft=iBottomLeft;
    _margins=iMargins;
  }
  
/// <summary>
/// Each axis takes the larger of the border thickness on both sides and the summed margins. For
/// corners 8 wide and x and w margins of 2, the width is max(16, 4) = 16.
/// </summary>
public override CATSize getPreferredSize()
{
  int w1 = maxW(_left,_leftTop, _bottomLeft);
  int w2 = maxW(_right,_topRight,_rightBottom);
  int h1 = maxH(_top,_leftTop, _topRight);
  int h2 = maxH(_bottom,_bottomLeft,_rightBottom);
  return  new CATSize(System.Math.Max(w1+w2,_margins.x+_margins.w),System.Math.Max(h1+h2,_margins.y+_margins.h));
}

  public virtual CATIColor getCenterColor()
  {
    return _color;
  }


  /// <summary>
  /// The centre is filled first so the borders draw over it. For example, w = 100 with a left
  /// column 8 wide and a right column 6 wide fills the centre at x+8 with width 86, and stretches
  /// the top and bottom edges to that same 86.
  /// </summary>
  public override void  paint (CATIGraphicContext iG, int x, int y, int w, int h) 
  {
    int w1 = maxW(_left,_leftTop, _bottomLeft);
    int w2 = maxW(_right,_topRight,_rightBottom);
    int h1 = maxH(_top,_leftTop, _topRight);
    int h2 = maxH(_bottom,_bottomLeft,_rightBottom);

    iG.fillRect(_color,x+w1,y+h1,w-w1-w2,h-h1-h2);
    if (_left != null) iG.drawImage(_left,x,y+h1,w1,h-h1-h2);
    if (_leftTop != null) iG.drawImage(_leftTop,x,y,w1,h1);
    if (_top != null) iG.drawImage(_top,x+w1,y,w-w1-w2,h1);
    if (_topRight != null) iG.drawImage(_topRight,x+w-w2,y,w2,h1);
    if (_right != null) iG.drawImage(_right,x+w-w2,y+h1,w2,h-h1-h2);
    if (_rightBottom != null) iG.drawImage(_rightBottom,x+w-w2,y+h-h2,w2,h2);
    if (_bottom != null) iG.drawImage(_bottom,x+w1,y+h-h2,w-w1-w2,h2);
    if (_bottomLeft != null) iG.drawImage(_bottomLeft,x,y+h-h2,w1,h2);
  }

  /// <summary>
  /// Largest width of the three images, or 0 when all are null; maxH does the same for heights.
  /// </summary>
  int maxW(CATIImage iA,CATIImage iB,CATIImage iC)
  {
    int m=0;
    int a=0;
    int b=0;

    if (iA != null) m=iA.getWidth();
    if (iB != null) a=iB.getWidth();
    if (iC != null) b=iC.getWidth();

    if (a>m) m=a;
    if (b>m) m=b;
    return m;
  }


  int maxH(CATIImage iA,CATIImage iB,CATIImage iC)
  {
    int m=0;
    int a=0;
    int b=0;
    if (iA != null) m=iA.getHeight();
    if (iB != null) a=iB.getHeight();
    if (iC != null) b=iC.getHeight();

    if (a>m) m=a;
    if (b>m) m=b;
    return m;
  }
  
public virtual CATIImage getLeftImage ()
{
  return _left;
}

public virtual CATIImage getLeftTopImage ()
{
  return _leftTop;
}

public virtual CATIImage getTopImage ()
{
  return _top;
}

public virtual CATIImage getTopRightImage ()
{
  return _topRight;
}

public virtual CATIImage getRightImage ()
{
  return _right;
}

public virtual CATIImage getRightBottomImage ()
{
  return _rightBottom;
}

public virtual CATIImage getBottomImage ()
{
  return _bottom;
}

public virtual CATIImage getBottomLeftImage ()
{
  return _bottomLeft;
}

protected internal override CATSkin getHighlight(CATIImageFilter iFilter)
{
  // The centre colour and the margins are shared; each image is filtered.
  return new CATSkinBorder(_color,
                           getHighlight(_leftTop,iFilter),getHighlight(_top,iFilter),getHighlight(_topRight,iFilter),
                           getHighlight(_left,iFilter),getHighlight(_right,iFilter),
                           getHighlight(_bottomLeft,iFilter),getHighlight(_bottom,iFilter),getHighlight(_rightBottom,iFilter),
                           _margins);
}

/// <summary>
/// A null image stays null instead of being sent to the image factory.
/// </summary>
private static CATIImage getHighlight(CATIImage iSrc,CATIImageFilter iFilter)
{
  if (iSrc == null) return null;
  return CATImageFactory.getFilteredImage(iSrc,iFilter); 
}
}
}
