/*
 * Exposes a named color as separate red, green and blue integer components.
 */
using System;

using com.ms.vjsharp.cor;

using com.quavanex.catjdialog.theme;

namespace com.quavanex.catjdialog.theme
{
	[JavaInterface]
	public interface CATIColor
	{
    String getName();
    int getRed();
    int getGreen();
    int getBlue();
  }

}
