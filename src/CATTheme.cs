/*
 * Parses a theme description from XML into a tree of Th* nodes and answers named lookups for
 * colors, skins, fonts, images, filters and integers. Dotted names for colors, skins and fonts
 * fall back to more general names through getParent, so a missing entry inherits from an ancestor
 * until a default is reached: black for colors, _defaultSkin for skins, Verdana regular 10 for
 * fonts. The nested Th* classes declare which XML attributes map to which fields. ThColor, ThFont
 * and ThMargin build concrete objects on demand, and ThColor and ThFont cache what they build. The
 * static xmlApplication must be assigned before either constructor runs, since both call it to
 * parse.
 */
using System;

using java.io;
using java.util;
using java.lang.reflect;
using java.lang;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using com.quavanex.catjsystem;

using com.quavanex.catjsystem.catjsyxmlapp;

using com.quavanex.catjdialog;

namespace com.quavanex.catjdialog.theme
{
	public partial class CATTheme
	{
    /// <summary>
    /// Reads the theme name from the dialog session's environment under the CATDialogLook key,
    /// passing LCANav as the default value.
    /// </summary>
    [JavaFlags(25)]
    public static String getThemeName(CATDialog iDialog)
    {
      return iDialog.getSession().getEnv().getValue(DIALOGLOOK, DEFAULT);
    }
    /// <summary>
    /// Same lookup as the dialog overload, starting directly from a session.
    /// </summary>
    [JavaFlags(25)]
    public static String getThemeName(CATSession iSession)
    {
      return iSession.getEnv().getValue(DIALOGLOOK, DEFAULT);
    }
    private const String DIALOGLOOK = "CATDialogLook";
    private const String DEFAULT = "LCANav";
    /// <summary>
    /// Lookup tables keyed by full dotted name; none of the getters below write to them.
    /// </summary>
    private Hashtable _properties = new Hashtable();
    private Hashtable _colors = new Hashtable();
    private Hashtable _skins = new Hashtable();
    private Hashtable _filters = new Hashtable();
    private Hashtable _fonts = new Hashtable();
    private Hashtable _integer = new Hashtable();
    /// <summary>
    /// Returned by getSkin once the name chain runs out; it is built with this theme and a null
    /// node.
    /// </summary>
    private CATSkin _defaultSkin = null;
    private CATIImageCollection _collection = null;
    /// <summary>
    /// Delegates to the toolkit's own check; any Throwable it raises reaches the caller.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/Throwable;")]
    public static void checkInitializable()
    {
      CATToolkitInit.checkInitializable();
    }
    /// <summary>
    /// Builds _defaultSkin first, points the shared parser at xmlPath and parses xmlFile into the
    /// root node. It then assigns _collection before createGroup walks the tree with an empty name
    /// prefix.
    /// </summary>
    public CATTheme(String xmlFile, String xmlPath, CATIImageCollection iCollection)
    {
      _defaultSkin = new CATSkinDefault(this, null);
      xmlApplication.setXmlLocation(xmlPath);

      CATTheme.ThBase theme = (CATTheme.ThBase)xmlApplication.readXmlFile(xmlFile);
      _collection = iCollection;
      createGroup(theme, "");
    }
    /// <summary>
    /// Same sequence as the file constructor, but it clears the parser's XML location and reads
    /// from the given reader.
    /// </summary>
    public CATTheme(Reader rdr, CATIImageCollection iCollection)
    {
      _defaultSkin = new CATSkinDefault(this, null);
      xmlApplication.setXmlLocation(null);

      CATTheme.ThBase theme = (CATTheme.ThBase)xmlApplication.readXmlStream(rdr);
      _collection = iCollection;
      createGroup(theme, "");
    }
    /// <summary>
    /// Walks the getParent chain until a color is found; a null name, reached when the chain runs
    /// out, gives black (0,0,0). Example: a.b.c tries a.b.c, then a.c, then c, then returns black.
    /// </summary>
    public virtual CATIColor getColor(String iName)
    {
      if (iName == null)
        return CATColorFactory.getColor(0, 0, 0);

      CATIColor color = (CATIColor)_colors.get(iName);

      return (color != null) ? color
                               : getColor(getParent(iName));
    }
    /// <summary>
    /// Same fallback walk as getColor, but it ends at _defaultSkin instead of black.
    /// </summary>
    public virtual CATSkin getSkin(String iName)
    {
      if (iName == null)
        return _defaultSkin;

      CATSkin skin = (CATSkin)_skins.get(iName);

      return (skin != null) ? skin
                            : getSkin(getParent(iName));

    }
    /// <summary>
    /// Splits off any suffix starting at the last '#' and adds .jpg when the base lacks a .gif,
    /// .png or .jpg ending. It then prefixes resources/graphic/ before asking the collection.
    /// Example: btn#2 becomes resources/graphic/btn.jpg#2, and logo.png becomes
    /// resources/graphic/logo.png.
    /// </summary>
    public virtual CATIImage getImage(String iName)
    {
      if (iName == null)
        return null;

      int p = StringImpl.lastIndexOf(iName, "#");
      String n = (p >= 0) ? StringImpl.substring(iName, 0, p) : iName;

      String[] extensions = new String[] {".gif", ".png", ".jpg"};
      bool found = false;
      for (int i = 0; i < extensions.Length; i++)
      {
        // endsWith is case-sensitive, so LOGO.PNG does not match and becomes LOGO.PNG.jpg.
        if (StringImpl.endsWith(n, extensions[i]))
        {
          found = true;
          break;
        }
      }

      if (! found)
        n = new StringBuffer().append(n).append(".jpg").ToString();

      // The suffix is taken from the original name including the '#' itself and goes after the
      // extension.
      return (p<0) ? _collection.getImage("resources/graphic/"+n)
                   : _collection.getImage("resources/graphic/"+n+StringImpl.substring(iName, p));
    }
    /// <summary>
    /// Exact-name lookup only; unlike colors, skins and fonts, filters do not inherit.
    /// </summary>
    public virtual CATIImageFilter getFilter(String iName)
    {
      if (iName == null)
        return null;

      return (CATIImageFilter)_filters.get(iName);
    }
    /// <summary>
    /// Inheriting lookup that never returns null: when the whole name chain misses, it falls back
    /// to Verdana, regular style, size 10.
    /// </summary>
    public virtual CATIFont getFont(String iName)
    {
      CATIFont font = getFont(iName, true);
      return (font != null) ? font
                                : CATFontFactory.getFont("Verdana", CATIFont.Regular, 10);
    }
    /// <summary>
    /// With iInherit false only the exact name is tried. With true the getParent chain is walked,
    /// and null comes back when the chain runs out.
    /// </summary>
    public virtual CATIFont getFont(String iName, bool iInherit)
    {
      if (iName == null)
        return null;

      CATIFont font = (CATIFont)_fonts.get(iName);
      return (font == null && iInherit) ? getFont(getParent(iName), true)
                                        : font;
    }
    /// <summary>
    /// Exact-name lookup only; a null name or a missing entry gives 0, so a stored 0 and an absent
    /// entry look the same.
    /// </summary>
    public virtual int getInteger(String iName)
    {
      if (iName == null)
        return 0;

      return (_integer.get(iName) != null) ? ((Integer)_integer.get(iName)).intValue()
                                           : 0;
    }
    /// <summary>
    /// Removes the second-to-last dotted segment and keeps the last one. Examples: a.b.c.d gives
    /// a.b.d, a.c gives c, and c gives null, which ends every fallback walk. Each step drops one
    /// segment, so the walk always ends.
    /// </summary>
    private String getParent(String iName)
    {
      int i = StringImpl.lastIndexOf(iName, ".");
      if (i < 0)
        return null;

      String prefix = StringImpl.substring(iName, 0, i);
      int j = StringImpl.lastIndexOf(prefix, ".");
      if (j < 0)
        return StringImpl.substring(iName, i+1);

      return new StringBuffer().append(StringImpl.substring(prefix, 0, j)).append(StringImpl.substring(iName, i)).ToString();
    }
    [JavaFlags(1065)]
    [JavaInterfaces("1;com/quavanex/catjsystem/catjsyxmlapp/ICATXml;")]
    public abstract class ThBase : ICATXml
    {
      public String _name = null;
      /// <summary>
      /// The parent node is accepted but not stored.
      /// </summary>
      public ThBase(ICATXml parent)
      {
      }
      public virtual void setName(String name)
      {
        _name = name;
      }
      public virtual String getName()
      {
        return _name;
      }
      public virtual System.Object getObject(CATTheme theme)
      {
        return null;
      }
      /// <summary>
      /// Registers the Name attribute through the getName and setName accessors; every subclass
      /// except ThTheme calls this before adding its own attributes.
      /// </summary>
      public static void contributeToXmlApplication(CATXmlElement element)
      {
        element.addAttribute("Name", "getName", "setName", true);
      }
      /// <summary>
      /// Created on the first addChild, so getChildren returns null rather than an empty
      /// enumeration for a node without children.
      /// </summary>
      public java.util.Vector _children = null;
      public virtual void addChild(ICATXml child)
      {
        if (_children == null)
          _children = new java.util.Vector();

        _children.addElement(child);
      }
      public virtual Enumeration getChildren()
      {
        return (_children != null) ? _children.elements()
                                   : null;
      }
      [JavaFlags(4227077)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual System.Object MemberwiseClone()
      {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      [JavaFlags(4227073)]
      public override String ToString()
      {
        return ObjectImpl.jloToString(this);
      }
    }
    [JavaFlags(0x29)]
    public class ThTheme : ThBase
    {
      public ThTheme(ICATXml parent) : base(parent)
      {
      }
      public static void contributeToXmlApplication(CATXmlElement element)
      {
      }
    }
    [JavaFlags(0x29)]
    public class ThGroup : ThBase
    {
      public ThGroup(ICATXml parent) : base(parent)
      {
      }
      public static void contributeToXmlApplication(CATXmlElement element)
      {
        ThBase.contributeToXmlApplication(element);
      }
    }
    [JavaFlags(0x29)]
    public class ThColor : ThBase
    {
      public ThColor(ICATXml parent) : base(parent)
      {
      }
      public int _r = 0;
      public int _g = 0;
      public int _b = 0;
      public String _rgb = null;
      public String _ref = null;
      public CATIColor _color = null;
      public static void contributeToXmlApplication(CATXmlElement element)
      {
        ThBase.contributeToXmlApplication(element);
        element.addAttribute("r", "_r", false);
        element.addAttribute("g", "_g", false);
        element.addAttribute("b", "_b", false);
        element.addAttribute("rgb", "_rgb", true);
        element.addAttribute("ref", "_ref", true);
      }
      /// <summary>
      /// Resolves once and caches the result. ref wins over rgb, and rgb wins over r/g/b.
      /// </summary>
      public override System.Object getObject(CATTheme theme)
      {
        if (_color != null)
          return _color;

        // The referenced name goes through getColor, so it inherits through the name chain and may
        // end at black.
        if (_ref != null)
          _color = theme.getColor(_ref);
        else if (_rgb != null)
          _color = CATColorFactory.getColor(java.lang.Integer.parseInt(StringImpl.substring(_rgb, 0, 2),16),
                                            java.lang.Integer.parseInt(StringImpl.substring(_rgb, 2, 4),16),
                                            java.lang.Integer.parseInt(StringImpl.substring(_rgb, 4, 6),16));
        else
          _color = CATColorFactory.getColor(_r, _g, _b);

        return _color;
      }
    }
    [JavaFlags(0x29)]
    public class ThFont : ThBase
    {
      public ThFont(ICATXml parent) : base(parent)
      {
      }
      public int _size = 0;
      public String _face = null;
      public bool _bold = false;
      public bool _italic = false;
      public bool _underline = false;
      public CATIFont _font = null;
      public static void contributeToXmlApplication(CATXmlElement element)
      {
        ThBase.contributeToXmlApplication(element);
        element.addAttribute("Size", "_size", true);
        element.addAttribute("Face", "_face", false);
        element.addAttribute("Bold", "_bold", false);
        element.addAttribute("Italic", "_italic", false);
        element.addAttribute("Underline", "_underline", false);
      }
      public override System.Object getObject(CATTheme theme)
      {
        if (_font != null)
          return _font;

        // Combines the flags into the CATIFont bitmask (Bold 1, Italic 2, Underline 4), so bold
        // plus underline gives 5 and no flags gives Regular 0.
        int style = (((!_bold) ? 0 : (CATIFont.Bold)) |
                     ((!_italic) ? 0 : (CATIFont.Italic)) |
                     ((!_underline) ? 0 : CATIFont.Underline));
        // Cached after the first call, so later changes to the fields have no effect on the
        // returned font.
        _font = CATFontFactory.getFont(_face, style, _size);
        return _font;
      }
    }
    [JavaFlags(0x29)]
    public class ThMargin : ThBase
    {
      public ThMargin(ICATXml parent) : base(parent)
      {
      }
      public int _size = 0;
      public static void contributeToXmlApplication(CATXmlElement element)
      {
        ThBase.contributeToXmlApplication(element);
        element.addAttribute("Size", "_size", true);
      }
      public override System.Object getObject(CATTheme theme)
      {
        return new java.lang.Integer(_size);
      }
    }
    [JavaFlags(0x29)]
    public class ThFilter : ThBase
    {
      public ThFilter(ICATXml parent) : base(parent)
      {
      }
      /// <summary>
      /// Class attribute values are short names resolved under this package prefix.
      /// </summary>
      public const String PREFIX = "com.quavanex.catjdialog.theme.";
      /// <summary>
      /// Filter classes must expose a public constructor taking (CATTheme, ThFilter), since
      /// getConstructor only finds public ones.
      /// </summary>
      public static readonly java.lang.Class[] _cstArgs = new java.lang.Class[] {java.lang.Class.FromType(typeof(CATTheme)), java.lang.Class.FromType(typeof(ThFilter))};
      public Constructor _constructor;
      public String _color = null;
      public static void contributeToXmlApplication(CATXmlElement element)
      {
        ThBase.contributeToXmlApplication(element);
        element.addAttribute("Class", "getClazz", "setClazz", true);
        element.addAttribute("Color", "_color", true);
      }
      /// <summary>
      /// Inverse of setClazz: it strips the prefix length from the declaring class name, so it
      /// depends on setClazz having set _constructor.
      /// </summary>
      public virtual String getClazz()
      {
        return StringImpl.substring(_constructor.getDeclaringClass().getName(), StringImpl.length(PREFIX));
      }
      [JavaThrownExceptions("1;java/lang/Exception;")]
      public virtual void setClazz(String cls)
      {
        _constructor = (java.lang.Class.forName(new StringBuffer().append(PREFIX).append(cls).ToString())).getConstructor(_cstArgs);
      }
    }
    [JavaFlags(0x29)]
    public class ThSkin : ThBase
    {
      /// <summary>
      /// Skin class names are appended to this prefix, so Class=Image selects CATSkinImage, whose
      /// (CATTheme, CATTheme.ThSkin) constructor matches _cstArgs.
      /// </summary>
      public const String PREFIX = "com.quavanex.catjdialog.theme.CATSkin";
      public static readonly java.lang.Class[] _cstArgs = new java.lang.Class[] {java.lang.Class.FromType(typeof(CATTheme)), java.lang.Class.FromType(typeof(ThSkin))};
      /// <summary>
      /// Each margin defaults to 2 unless the XML sets it.
      /// </summary>
      public ThSkin(ICATXml parent) : base(parent)
      {
        _margin_left = 2;
        _margin_top = 2;
        _margin_right = 2;
        _margin_bottom = 2;
      }
      public int _margin_left;
      public int _margin_top;
      public int _margin_right;
      public int _margin_bottom;
      public Constructor _constructor;
      public String _color = null;
      public String _borderColor = null;
      public int _borderWidth = 0;
      public int _outMargin = 0;
      public String _left;
      public String _leftTop;
      public String _top;
      public String _topRight;
      public String _right;
      public String _rightBottom;
      public String _bottom;
      public String _bottomLeft;
      public String _middle;
      public String _filter;
      public String _reference = null;
      public String _image;

      public static void contributeToXmlApplication(CATXmlElement element)
      {
        ThBase.contributeToXmlApplication(element);
        element.addAttribute("Class", "getClazz", "setClazz", true);

        element.addAttribute("margin-left", "_margin_left", false);
        element.addAttribute("margin-top", "_margin_top", false);
        element.addAttribute("margin-right", "_margin_right", false);
        element.addAttribute("margin-bottom", "_margin_bottom", false);

        element.addAttribute("Left", "_left", false);
        element.addAttribute("LeftTop", "_leftTop", false);
        element.addAttribute("Top", "_top", false);
        element.addAttribute("TopRight", "_topRight", false);
        element.addAttribute("Right", "_right", false);
        element.addAttribute("RightBottom", "_rightBottom", false);
        element.addAttribute("Bottom", "_bottom", false);
        element.addAttribute("BottomLeft", "_bottomLeft", false);
        element.addAttribute("Middle", "_middle", false);

        element.addAttribute("Color", "_color", false);
        element.addAttribute("Filter", "_filter", false);
        element.addAttribute("Reference", "_reference", false);

        element.addAttribute("BorderColor", "_borderColor", false);
        element.addAttribute("BorderWidth", "_borderWidth", false);
        element.addAttribute("out-margin", "_outMargin", false);

        element.addAttribute("Image", "_image", false);
      }
      /// <summary>
      /// Packs the margins into the rectangle's four slots in left, top, right, bottom order.
      /// </summary>
      public virtual CATRect getMargins()
      {
        return new CATRect(_margin_left, _margin_top, _margin_right, _margin_bottom);
      }
      public virtual String getClazz()
      {
        return StringImpl.substring(_constructor.getDeclaringClass().getName(), StringImpl.length(PREFIX));
      }
      [JavaThrownExceptions("1;java/lang/Exception;")]
      public virtual void setClazz(String cls)
      {
        _constructor = (java.lang.Class.forName(new StringBuffer().append(PREFIX).append(cls).ToString())).getConstructor(_cstArgs);
      }
    }
    /// <summary>
    /// Shared by every CATTheme instance, so the XML location set in one constructor stays in place
    /// for the next parse.
    /// </summary>
    [JavaFlags(8)]
    public static CATXmlApplication xmlApplication = null;
    public static CATXmlApplication getXmlApplication()
    {
      return xmlApplication;
    }
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    [JavaFlags(4227073)]
    public override String ToString()
    {
      return ObjectImpl.jloToString(this);
    }
  }
}
