using System;
using System.IO;

using com.quavanex.catjdialog;
using com.quavanex.catjdialog.theme;
using com.quavanex.catjsystem;

/// <summary>
/// Usage: ThemeExample themeFolder outputFolder skinName...
/// Loads the theme the environment names (CATDialogLook, else LCANav) from themeFolder, and paints
/// each named skin, with its name written on it, into outputFolder/name.png.
/// </summary>
public class ThemeExample : CATIImageCollection
{
  private String _folder;
  public ThemeExample(String iFolder)
  {
    _folder = iFolder;
  }
  /// <summary>
  /// The theme asks for "resources/graphic/name.ext": a file under the theme folder.
  /// </summary>
  public virtual CATIImage getImage(String image)
  {
    return CATImageFactory.getFileImage(new java.io.File(Path.Combine(_folder, image)));
  }
  public static void Main(String[] args)
  {
    String name = CATTheme.getThemeName(new CATDialog(new CATSession()));
    CATTheme theme = new CATTheme(name + ".xml", args[0], new ThemeExample(args[0]));
    Directory.CreateDirectory(args[1]);

    for (int i = 2; i < args.Length; i++)
    {
      CATSkin skin = theme.getSkin(args[i]);
      CATSize size = skin.getPreferredSize();
      CATRect margins = skin.getMargins();
      Console.WriteLine("{0}: {1}, preferred size {2}x{3}, margins {4} {5} {6} {7}", args[i], skin.GetType().Name,
                        size.w, size.h, margins.x, margins.y, margins.w, margins.h);

      CATIImage image = CATImageFactory.getBufferedImage(160, 40);
      CATIGraphicContext g = image.getGraphicContext();
      skin.paint(g, 0, 0, 160, 40);
      CATIFont font = theme.getFont(args[i]);
      g.drawString(font, theme.getColor(args[i]), args[i], theme.getInteger("Padding"),
                   (40 - font.getStringDimension(args[i]).h) / 2);

      java.io.FileOutputStream png = new java.io.FileOutputStream(Path.Combine(args[1], args[i] + ".png"));
      image.encodePNG(png);
      png.close();
    }
  }
}
