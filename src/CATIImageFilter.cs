/*
 * Maps the packed RGB value of the pixel at x, y to a new value.
 */
using com.ms.vjsharp.cor;

using com.quavanex.catjdialog.theme;

namespace com.quavanex.catjdialog.theme
{
	[JavaInterface]
	public interface CATIImageFilter
	{
    int filterRGB(int x, int y, int rgb);
  }

}
