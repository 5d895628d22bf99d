using System;

using java.util;

using com.quavanex.catjsystem.catjsyxmlapp;

namespace com.quavanex.catjdialog.theme
{
	public partial class CATTheme
	{
    static CATTheme()
    {
      xmlApplication = new CATXmlApplication();
      xmlApplication.addElement("Theme", typeof(ThTheme));
      xmlApplication.addElement("Group", typeof(ThGroup));
      xmlApplication.addElement("Color", typeof(ThColor));
      xmlApplication.addElement("Font", typeof(ThFont));
      xmlApplication.addElement("Margin", typeof(ThMargin));
      xmlApplication.addElement("Filter", typeof(ThFilter));
      xmlApplication.addElement("Skin", typeof(ThSkin));
    }
    /// <summary>
    /// Registers the children in document order under iPrefix; a group adds its own name and a
    /// ".". Colours, fonts and margins store their value, filters and skins an object made by
    /// their class's constructor.
    /// </summary>
    private void createGroup(ThBase iGroup, String iPrefix)
    {
      Enumeration children = iGroup.getChildren();
      if (children == null)
        return;

      while (children.hasMoreElements())
      {
        ThBase child = (ThBase)children.nextElement();
        String name = iPrefix + child.getName();
        if (child is ThGroup)
          createGroup(child, name + ".");
        else if (child is ThColor)
          _colors.put(name, child.getObject(this));
        else if (child is ThFont)
          _fonts.put(name, child.getObject(this));
        else if (child is ThMargin)
          _integer.put(name, child.getObject(this));
        else if (child is ThFilter)
          _filters.put(name, ((ThFilter)child)._constructor.newInstance(new object[] {this, child}));
        else if (child is ThSkin)
          _skins.put(name, ((ThSkin)child)._constructor.newInstance(new object[] {this, child}));
      }
    }
  }

}
