/*
 * Draws a horizontal three-part decoration: a left and a right image at the ends and a middle
 * image stretched across the rest. When the drawn height differs from the middle image's height,
 * the end widths are scaled by the same ratio so the ends keep their proportions.
 */
namespace com.quavanex.catjdialog.theme {
using java.lang;



public class CATSkinBox : CATSkin
{
  CATIImage _left;
  CATIImage _right;
  CATIImage _middle;

public CATSkinBox(CATTheme iTheme, CATTheme.ThSkin skin) : base(iTheme, skin)
{
  _left = iTheme.getImage(skin._left);
  _middle = iTheme.getImage(skin._middle);
  _right = iTheme.getImage(skin._right);
}

  public CATSkinBox(CATIImage iLeft, CATIImage iMiddle, CATIImage iRight,CATRect iMargins) : base()
  {
    _left = iLeft;
    _middle = iMiddle;
    _right = iRight;
    _margins = iMargins;
  }

  public virtual CATIImage getLeftImage ()
  {
    return _left;
  }


  public virtual CATIImage getMiddleImage ()
  {
    return _middle;
  }

  public virtual CATIImage getRightImage ()
  {
    return _right;
  }

public override void  paint (CATIGraphicContext iG, int x, int y, int w, int h) 
{
  int leftW=0;
  if (_left != null)
     leftW=_left.getWidth();
  int rightW=0;
  if (_right != null)
      rightW=_right.getWidth();
  if (_middle != null)
  {
    int midH=_middle.getHeight();
    // For example, a left image 10 wide with a middle 20 high and h = 40 gives leftW = 20. Integer
    // division drops remainders, and a middle height of 0 skips scaling.
    if ( (midH>0) && (h!=midH))
    {
      leftW=(leftW*h)/midH;
      rightW=(rightW*h)/midH;
    }
  }
  if (_left != null)
    iG.drawImage(_left,x,y,leftW,h);
  if (_right != null)
    iG.drawImage(_right,x+w-rightW,y,rightW,h);
  if (_middle != null)
    iG.drawImage(_middle,x+leftW,y,w-leftW-rightW,h);

}
 

/** Inquery of the prefered size of the decoration.

   The automatic layout management use this for computing minimum size.
   Because the component size is not restrained to this size, the 
   shape will be tiled to the component.

   @return CATSize : preferred size */
  public override CATSize getPreferredSize()
  {
    // Height comes only from the middle image; width is the sum of the end images, or the middle
    // image's width alone when neither end exists.
    int w=0;
    int h=0;
    if (_middle != null)
      h=_middle.getHeight();
    if (_left != null)
      w+=_left.getWidth();
    if (_right != null)
      w+=_right.getWidth();

    if ( ( _left == null) && ( _right == null) && ( _middle != null))
      w+=_middle.getWidth();
    return new CATSize( w, h)
           ;
  }

protected internal override CATSkin getHighlight(CATIImageFilter iFilter)
{
  CATIImage theMiddle=null;
  CATIImage theLeft=null;
  CATIImage theRight=null;

  if (_left != null)
    theLeft=getHighlight(_left,iFilter);
  if (_right != null)
    theRight=getHighlight(_right,iFilter);
  if (_middle != null)
    theMiddle=getHighlight(_middle,iFilter);
    return new CATSkinBox(theLeft,theMiddle,theRight,_margins);
}
/// <summary>
/// Has no null check of its own; the caller passes only images that exist, so missing ones stay
/// null in the copy.
/// </summary>
private static CATIImage getHighlight(CATIImage iSrc,CATIImageFilter iFilter)
{
  return CATImageFactory.getFilteredImage(iSrc,iFilter);
}
} 
}
