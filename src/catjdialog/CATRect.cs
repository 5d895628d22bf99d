using System;

namespace com.quavanex.catjdialog
{
	/// <summary>
	/// Position and size; skin margins carry left, top, right and bottom in the same fields.
	/// </summary>
	public class CATRect
	{
    public int x;
    public int y;
    public int w;
    public int h;
    public CATRect(int iX, int iY, int iW, int iH)
    {
      x = iX;
      y = iY;
      w = iW;
      h = iH;
    }
  }

}
