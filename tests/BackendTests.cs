/*
 * The test class is also the theme's image collection: getImage records each name asked for and
 * loads that file from a temporary folder. The static constructor writes three solid images there
 * before any theme exists, and each test gets a theme parsed from the XML string. The helpers
 * paint skins into buffers and read pixels back by encoding PNG and decoding it with
 * System.Drawing. Tests run one at a time, so the listener that LoadingAnImageFileIsTraced adds to
 * the process-wide Trace.Listeners sees only its own lines.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using com.quavanex.catjdialog;
using com.quavanex.catjdialog.theme;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Colours, fonts, images, filters and skins through a theme and the .NET drawing backend, with
/// images the tests draw themselves.
/// </summary>
public class BackendTests : CATIImageCollection
{
  /// <summary>
  /// Accent refers to Orange, and Button is a group with its own Text colour. The Filtered skins
  /// wrap other skins, and HiHiBorder wraps HiBorder, which wraps Border, so two filters stack.
  /// </summary>
  const string Xml =
    "<Theme><Color Name='Orange' rgb='FF8000'/><Color Name='Blue' r='0' g='0' b='255'/>" +
    "<Color Name='Accent' ref='Orange'/><Font Name='Label' Face='DejaVu Sans' Size='12' Bold='true'/>" +
    "<Group Name='Button'><Color Name='Text' rgb='00FF00'/></Group>" +
    "<Filter Name='Mask' Class='CATMaskFilter' Color='Accent'/>" +
    "<Filter Name='High' Class='CATHighlightFilter' Color='Orange'/>" +
    "<Skin Name='Flat' Class='Flat' Color='Blue' BorderColor='Orange' BorderWidth='1'/>" +
    "<Skin Name='Border' Class='Border' Color='Blue' Left='red.png' LeftTop='red.png' Top='red.png'" +
    " TopRight='red.png' Right='red.png' RightBottom='red.png' Bottom='red.png' BottomLeft='red.png'/>" +
    "<Skin Name='Box' Class='Box' Left='red.png' Middle='green.png' Right='red.png'/>" +
    "<Skin Name='Image' Class='Image' Image='green.png' margin-left='1'/>" +
    "<Skin Name='Default' Class='Default'/>" +
    "<Skin Name='HiBorder' Class='Filtered' Filter='Mask' Reference='Border'/>" +
    "<Skin Name='HiBox' Class='Filtered' Filter='Mask' Reference='Box'/>" +
    "<Skin Name='HiImage' Class='Filtered' Filter='High' Reference='Image'/>" +
    "<Skin Name='HiHiBorder' Class='Filtered' Filter='High' Reference='HiBorder'/></Theme>";

  /// <summary>
  /// Opaque ARGB as the signed ints that ToArgb returns; unchecked because 0xFFFF0000 is above
  /// int.MaxValue.
  /// </summary>
  const int Red = unchecked((int)0xFFFF0000), Green = unchecked((int)0xFF00FF00);
  /// <summary>
  /// A fresh GUID subfolder of the temp path, so files from other runs cannot answer a request.
  /// </summary>
  static readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
  /// <summary>
  /// Names in the order the theme asked for them; the tests read the last entry.
  /// </summary>
  readonly List<string> _asked = new List<string>();
  /// <summary>
  /// xUnit builds a new instance for each test, so each test parses its own theme.
  /// </summary>
  readonly CATTheme _theme;

  /// <summary>
  /// Sizes matter later: red is 3x3 and green 8x6, and the preferred sizes asserted below come from
  /// these.
  /// </summary>
  static BackendTests()
  {
    Directory.CreateDirectory(Path.Combine(Folder, "resources", "graphic"));
    Save(Solid(3, 3, 255, 0, 0), "red.png", false);
    Save(Solid(8, 6, 0, 255, 0), "green.png", false);
    // The only JPEG; ImagesCropBufferAndEncoding expects the name btn to be asked for as btn.jpg.
    Save(Solid(5, 4, 0, 0, 255), "btn.jpg", true);
  }

  public BackendTests()
  {
    _theme = new CATTheme(new java.io.StringReader(Xml), this);
  }

  /// <summary>
  /// The name is relative, for example "resources/graphic/red.png", and is joined to Folder.
  /// </summary>
  public CATIImage getImage(string name)
  {
    _asked.Add(name);
    return CATImageFactory.getFileImage(new java.io.File(Path.Combine(Folder, name)));
  }

  static CATIImage Solid(int w, int h, int r, int g, int b)
  {
    CATIImage image = CATImageFactory.getBufferedImage(w, h);
    image.getGraphicContext().fillRect(CATColorFactory.getColor(r, g, b), 0, 0, w, h);
    return image;
  }

  static void Save(CATIImage image, string name, bool jpeg)
  {
    java.io.FileOutputStream stream = new java.io.FileOutputStream(Path.Combine(Folder, "resources", "graphic", name));
    if (jpeg) image.encodeJPEG(stream); else image.encodePNG(stream);
    stream.close();
  }

  /// <summary>
  /// Encoding goes through getVisibleBitmap, so a buffer's transparent colour comes back here with
  /// alpha 0.
  /// </summary>
  static Bitmap Pixels(CATIImage image)
  {
    java.io.ByteArrayOutputStream stream = new java.io.ByteArrayOutputStream();
    image.encodePNG(stream);
    return new Bitmap(new MemoryStream(stream.toByteArray()));
  }

  /// <summary>
  /// A fresh w by h buffer, with the named skin painted over all of it.
  /// </summary>
  Bitmap Paint(string skin, int w, int h)
  {
    CATIImage image = CATImageFactory.getBufferedImage(w, h);
    _theme.getSkin(skin).paint(image.getGraphicContext(), 0, 0, w, h);
    return Pixels(image);
  }

  /// <summary>
  /// Sends one packed ARGB value through the named filter at position 0, 0.
  /// </summary>
  int Filter(string name, int argb)
  {
    return _theme.getFilter(name).filterRGB(0, 0, argb);
  }

  [Fact]
  public void Colors()
  {
    Assert.Equal("#FF8000", _theme.getColor("Orange").getName());
    Assert.Equal("#0000FF", _theme.getColor("Blue").getName());
    Assert.Equal("#FF8000", _theme.getColor("Accent").getName());
    Assert.Equal("#00FF00", _theme.getColor("Button.Text").getName());
    // Button has no Orange, so a name under a group prefix is expected to fall back to the
    // top-level colour.
    Assert.Equal("#FF8000", _theme.getColor("Button.Orange").getName());
    // An unknown name is expected to give black rather than null.
    Assert.Equal("#000000", _theme.getColor("Unknown").getName());
  }

  [Fact]
  public void Fonts()
  {
    CATIFont label = _theme.getFont("Label");
    Assert.Equal(new object[] {"DejaVu Sans", CATIFont.Bold, 12},
                 new object[] {label.getFamily(), label.getStyle(), label.getSize()});
    Assert.Same(label, _theme.getFont("Button.Label"));
    // With the flag false, that group fallback is expected to give null.
    Assert.Null(_theme.getFont("Button.Label", false));
    CATIFont fallback = _theme.getFont("Unknown");
    Assert.Equal("Verdana", fallback.getFamily());
    Assert.Equal(10, fallback.getSize());

    CATSize shortSize = label.getStringDimension("Ok");
    Assert.True(label.getStringDimension("Cancel all").w > shortSize.w && shortSize.h > 0);
    // Text drawn at 20, 5 lies right of and below that point, within the measured size.
    CATIImage canvas = Solid(60, 30, 255, 255, 255);
    canvas.getGraphicContext().drawString(label, CATColorFactory.getColor(0, 0, 0), "Ok", 20, 5);
    Bitmap text = Pixels(canvas);
    // Counts pixels with red below 128, which is the black text. Each of them must lie in the box
    // that starts at 20, 5 and has the measured size, and dark above zero keeps the check from
    // passing on a blank canvas.
    int dark = 0;
    for (int y = 0; y < 30; y++)
      for (int x = 0; x < 60; x++)
        if (text.GetPixel(x, y).R < 128)
        {
          dark++;
          Assert.True(x >= 20 && x < 20 + shortSize.w && y >= 5 && y < 5 + shortSize.h);
        }
    Assert.True(dark > 0);
    Assert.True(label.canDisplay("Ok"));
    Assert.False(label.canDisplay("O\u0001k"));
  }

  [Fact]
  public void ImagesCropBufferAndEncoding()
  {
    CATIImage btn = _theme.getImage("btn");
    Assert.Equal("resources/graphic/btn.jpg", _asked[_asked.Count - 1]);
    Assert.Equal(new[] {5, 4}, new[] {btn.getWidth(), btn.getHeight()});
    _theme.getImage("btn#2");
    // The suffix after # stays after the added extension.
    Assert.Equal("resources/graphic/btn.jpg#2", _asked[_asked.Count - 1]);

    CATIImage green = _theme.getImage("green.png");
    // Crops x 1, y 1, w 2, h 3 from the 8x6 green, so crop pixel (1, 2) is source pixel (2, 3).
    CATIImage crop = CATImageFactory.getCropImage(green, 1, 1, 2, 3);
    Assert.Equal(new[] {2, 3}, new[] {crop.getWidth(), crop.getHeight()});
    Assert.Equal(Green, Pixels(crop).GetPixel(1, 2).ToArgb());

    // Red is the transparent colour: clear in the PNG, and green shows through it when drawn.
    CATIImage keyed = CATImageFactory.getBufferedImage(4, 4, CATColorFactory.getColor(255, 0, 0));
    keyed.getGraphicContext().fillRect(CATColorFactory.getColor(255, 0, 0), 0, 0, 4, 4);
    // Blue covers columns 0 and 1, and columns 2 and 3 stay red, the transparent colour.
    keyed.getGraphicContext().fillRect(CATColorFactory.getColor(0, 0, 255), 0, 0, 2, 4);
    Assert.Equal(0, Pixels(keyed).GetPixel(3, 0).A);
    CATIImage under = Solid(4, 4, 0, 255, 0);
    under.getGraphicContext().drawImage(keyed, 0, 0);
    Bitmap drawn = Pixels(under);
    Assert.Equal(Green, drawn.GetPixel(3, 0).ToArgb());
    Assert.Equal(unchecked((int)0xFF0000FF), drawn.GetPixel(0, 0).ToArgb());

    java.io.ByteArrayOutputStream jpeg = new java.io.ByteArrayOutputStream();
    keyed.encodeJPEG(jpeg);
    // Every JPEG stream starts with the start-of-image marker FF D8.
    Assert.Equal(new byte[] {0xFF, 0xD8}, new ArraySegment<byte>(jpeg.toByteArray(), 0, 2));
  }

  [Fact]
  public void LoadingAnImageFileIsTraced()
  {
    StringWriter lines = new StringWriter();
    TextWriterTraceListener listener = new TextWriterTraceListener(lines);
    Trace.Listeners.Add(listener);
    _theme.getImage("red.png");
    Trace.Listeners.Remove(listener);
    listener.Flush();
    // Trace.WriteLine with a category writes "category: message", and the category here is the
    // module and component joined by a dot.
    Assert.Contains("CATJDgTheme.CATImageFactory: " + Path.Combine(Folder, "resources/graphic/red.png"), lines.ToString());
  }

  [Fact]
  public void FiltersFromTheTheme()
  {
    // Mask: the theme's colour through a ref; a dark pixel keeps its alpha.
    Assert.Equal(unchecked((int)0x80FF8000), Filter("Mask", unchecked((int)0x80102030)));
    // Highlight: the orange hue at the pixel's own lightness, alpha kept.
    Assert.Equal(unchecked((int)0xFFFE7F00), Filter("High", Green));
    // Pure white at alpha 0x10 and fully transparent black both come back unchanged.
    Assert.Equal(0x10FFFFFF, Filter("High", 0x10FFFFFF));
    Assert.Equal(0, Filter("High", 0));
    Assert.Null(_theme.getFilter("Unknown"));
  }

  [Fact]
  public void SkinsPaintAndMeasure()
  {
    // A 1 px orange border at the edge, and blue inside it.
    Bitmap flat = Paint("Flat", 10, 10);
    Assert.Equal(unchecked((int)0xFFFF8000), flat.GetPixel(0, 5).ToArgb());
    Assert.Equal(unchecked((int)0xFF0000FF), flat.GetPixel(5, 5).ToArgb());
    Assert.Equal(new[] {4, 4}, Size(_theme.getSkin("Flat").getPreferredSize()));

    Bitmap border = Paint("Border", 10, 10);
    // The red pieces cover the corners and edges, and the middle takes the blue Color.
    Assert.Equal(Red, border.GetPixel(0, 0).ToArgb());
    Assert.Equal(Red, border.GetPixel(5, 9).ToArgb());
    Assert.Equal(unchecked((int)0xFF0000FF), border.GetPixel(5, 5).ToArgb());
    Assert.Equal(new[] {6, 6}, Size(_theme.getSkin("Border").getPreferredSize()));

    Bitmap box = Paint("Box", 20, 12);
    // The caps scale with the height: 3 px wide at 6 high, 6 px at 12.
    Assert.Equal(Red, box.GetPixel(5, 6).ToArgb());
    Assert.Equal(Green, box.GetPixel(10, 6).ToArgb());
    Assert.Equal(Red, box.GetPixel(14, 6).ToArgb());
    Assert.Equal(new[] {6, 6}, Size(_theme.getSkin("Box").getPreferredSize()));

    // green.png is stretched over the whole area, so even the far corner is green.
    Assert.Equal(Green, Paint("Image", 20, 20).GetPixel(19, 19).ToArgb());
    Assert.Equal(new[] {8, 6}, Size(_theme.getSkin("Image").getPreferredSize()));
    // The margin-left attribute gives margins.x.
    Assert.Equal(1, _theme.getSkin("Image").getMargins().x);

    // Matches fillRect's null-colour case.
    Assert.Equal(SystemColors.Control.ToArgb(), Paint("Default", 4, 4).GetPixel(2, 2).ToArgb());
    Assert.Equal(new[] {1, 1}, Size(_theme.getSkin("Default").getPreferredSize()));
    // A null name and an unknown one are expected to give the same skin object.
    Assert.Same(_theme.getSkin(null), _theme.getSkin("Unknown"));
  }

  [Fact]
  public void FilteredSkinsPaintTheirReferenceThroughTheFilter()
  {
    Bitmap border = Paint("HiBorder", 10, 10);
    Assert.Equal(Filter("Mask", Red), border.GetPixel(0, 0).ToArgb());
    // The test expects the blue fill unfiltered, with only the red pieces going through Mask.
    Assert.Equal(unchecked((int)0xFF0000FF), border.GetPixel(5, 5).ToArgb());
    Bitmap box = Paint("HiBox", 20, 6);
    Assert.Equal(Filter("Mask", Red), box.GetPixel(1, 3).ToArgb());
    Assert.Equal(Filter("Mask", Green), box.GetPixel(10, 3).ToArgb());
    Assert.Equal(Filter("High", Green), Paint("HiImage", 8, 6).GetPixel(4, 3).ToArgb());
    // The expected value applies High to red first and Mask to that result.
    Assert.Equal(Filter("Mask", Filter("High", Red)), Paint("HiHiBorder", 10, 10).GetPixel(0, 0).ToArgb());
    // A filtered skin takes its reference's size and margins.
    Assert.Equal(new[] {8, 6}, Size(_theme.getSkin("HiImage").getPreferredSize()));
    Assert.Equal(2, _theme.getSkin("HiImage").getMargins().x);
  }

  /// <summary>
  /// Turns a size into an array, so Assert.Equal compares both fields at once.
  /// </summary>
  static int[] Size(CATSize size)
  {
    return new[] {size.w, size.h};
  }
}
