/*
 * A width and height, as preferred sizes and measured strings use.
 */
using System;

namespace com.quavanex.catjdialog
{
	public class CATSize
	{
    public int w;
    public int h;
    public CATSize(int iW, int iH)
    {
      w = iW;
      h = iH;
    }
  }

}
