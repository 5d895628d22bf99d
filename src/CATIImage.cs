/*
 * Image with width and height that hands out a graphic context and encodes itself to a stream as
 * JPEG or PNG.
 */
using java.io;

using com.ms.vjsharp.cor;

using com.quavanex.catjdialog.theme;

namespace com.quavanex.catjdialog.theme
{
	[JavaInterface]
	public interface CATIImage
	{
    CATIGraphicContext getGraphicContext();
    int getWidth();
    int getHeight();
    void encodeJPEG(OutputStream iStream);
    void encodePNG(OutputStream iStream);
  }

}
