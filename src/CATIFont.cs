/*
 * Describes a font by family, size and a style bitmask made from the constants below, and measures
 * or checks strings against it.
 */
using System;

using com.ms.vjsharp.cor;

using com.quavanex.catjdialog.theme;

namespace com.quavanex.catjdialog.theme
{
	[JavaInterface]
	public interface CATIFont
	{
    public const int Regular = 0;
    public const int Bold = 1;
    public const int Italic = 2;
    public const int Underline = 4;
    CATSize getStringDimension(String str);
    String getFamily();
    int getStyle();
    int getSize();
    bool canDisplay(String label);
  }

}
