/*
 * Drawing surface that paints images at natural or given size, fills rectangles with a color, and
 * draws text in a font.
 */
using System;

using com.ms.vjsharp.cor;

using com.quavanex.catjdialog.theme;

namespace com.quavanex.catjdialog.theme
{
	[JavaInterface]
	public interface CATIGraphicContext
	{
    void drawImage(CATIImage image, int x, int y);
    void drawImage(CATIImage image, int x, int y, int w, int h);
    void fillRect(CATIColor color, int x, int y, int w, int h);
    void drawString(CATIFont font, CATIColor color, String label, int x, int y);
  }

}
