/*
 * Loads a theme from a reader over inline markup and from a file in a folder, then checks name
 * fallback, errors for unknown tags, theme choice from an environment variable and mask-filter
 * pixel rules. The shared markup has a skin both inside the Button group and at root, so its left
 * margin (5 versus 7) shows which level answered.
 */
using System;
using System.IO;
using com.quavanex.catjdialog;
using com.quavanex.catjdialog.theme;
using com.quavanex.catjsystem;
using Xunit;

public class ThemeTests
{
  const string Xml =
    "<Theme><Group Name='Button'><Margin Name='Pad' Size='3'/>" +
    "<Skin Name='Normal' Class='Default' margin-left='5'/></Group>" +
    "<Skin Name='Normal' Class='Default' margin-left='7'/></Theme>";

  [Fact]
  public void ThemeFromReaderAndFromFileInFolder()
  {
    CATTheme theme = new CATTheme(new java.io.StringReader(Xml), null);
    Assert.Equal(3, theme.getInteger("Button.Pad"));
    // An unknown integer name yields 0 rather than throwing.
    Assert.Equal(0, theme.getInteger("Missing"));
    Assert.Equal(5, theme.getSkin("Button.Normal").getMargins().x);

    // A fresh GUID-named folder keeps runs from seeing each other's file.
    string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    Directory.CreateDirectory(folder);
    File.WriteAllText(Path.Combine(folder, "T.xml"), Xml);
    theme = new CATTheme("T.xml", folder, null);
    Assert.Equal(3, theme.getInteger("Button.Pad"));
    Assert.IsType<CATSkinDefault>(theme.getSkin("Button.Normal"));
  }

  [Fact]
  public void MissingNameWalksTheParentChain()
  {
    CATTheme theme = new CATTheme(new java.io.StringReader(Xml), null);
    // "Button.Big.Normal" -> "Button.Normal"; "Dialog.Normal" -> "Normal"; "Other" -> default.
    Assert.Equal(5, theme.getSkin("Button.Big.Normal").getMargins().x);
    Assert.Equal(7, theme.getSkin("Dialog.Normal").getMargins().x);
    // With no match at any level, the fallback skin is expected to have a left margin of 2.
    Assert.Equal(2, theme.getSkin("Other").getMargins().x);
  }

  [Fact]
  public void UnregisteredTagIsNamedInTheError()
  {
    Exception e = Assert.ThrowsAny<Exception>(() => new CATTheme(new java.io.StringReader("<Theme><Shape/></Theme>"), null));
    Assert.Contains("Shape", e.Message);
  }

  [Fact]
  public void ThemeNameFromTheSessionEnvironment()
  {
    // Clearing first exposes the default name, and clearing again at the end keeps later tests
    // from seeing "Dark".
    Environment.SetEnvironmentVariable("CATDialogLook", null);
    Assert.Equal("LCANav", CATTheme.getThemeName(new CATDialog(new CATSession())));
    Environment.SetEnvironmentVariable("CATDialogLook", "Dark");
    Assert.Equal("Dark", CATTheme.getThemeName(new CATSession()));
    Environment.SetEnvironmentVariable("CATDialogLook", null);
  }

  [Fact]
  public void CheckInitializableDoesNothing()
  {
    CATTheme.checkInitializable();
  }

  [Fact]
  public void MaskFilterPixelRules()
  {
    CATMaskFilter own = new CATMaskFilter();
    // With no mask colour, these two greys are expected to lose all or half their alpha, and other
    // colours pass unchanged.
    Assert.Equal(0x00C8C8C8, own.filterRGB(0, 0, unchecked((int)0xFFC8C8C8)));
    Assert.Equal(0x7FB4B4B4, own.filterRGB(0, 0, unchecked((int)0xFFB4B4B4)));
    Assert.Equal(unchecked((int)0xFF102030), own.filterRGB(0, 0, unchecked((int)0xFF102030)));

    CATMaskFilter masked = new CATMaskFilter(255, 0, 0);
    // With a mask colour, output takes its RGB: opaque here, transparent for white (-1).
    Assert.Equal(unchecked((int)0xFFFF0000), masked.filterRGB(0, 0, unchecked((int)0xFF102030)));
    Assert.Equal(0x00FF0000, masked.filterRGB(0, 0, -1));
  }
}
