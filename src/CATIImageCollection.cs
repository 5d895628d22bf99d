/*
 * Looks up images by a string key; CATTheme passes resource paths.
 */
using System;

using com.ms.vjsharp.cor;

using com.quavanex.catjdialog.theme;

namespace com.quavanex.catjdialog.theme
{
	[JavaInterface]
	public interface CATIImageCollection
	{
    CATIImage getImage(String image);
  }

}
