namespace com.quavanex.catjdialog.theme {

using System;
using java.lang;
using java.lang.reflect;
using com.ms.vjsharp.lang;

/// <summary>
/// Creates fonts by reflection on a backend class, in the same way as the colour factory. A failed
/// backend lookup is printed; failures yield null.
/// </summary>
public class CATFontFactory
{
  public static Class fontClass = null;
                           
  private static  Constructor cstr = null;

  static bool bLoad = false;

  /** Return the Font characterized by a family,a style and a size.
   *  @param family : Font family name.
   *  @param style : Font style, these are integer constants in  CATIFont.
   *  @param size : Size of the font.
   *
   *  @return the  CATIFont
   */
  public static CATIFont getFont(string family, int style, int size)
  {
    CATIFont objFont = null;

    if (cstr == null && !bLoad)
    {
      try
      {
        // Set before the lookup so a failed load is never retried.
        bLoad = true;
        
        // A caller may preset fontClass to substitute another backend class before the first call.
        if (fontClass == null)
                    fontClass = Class.forName("com.quavanex.catjdialog.catjdgdotobj.CATDotFont");
        cstr = fontClass.getConstructor(
        new Class[] { Class.FromType(typeof(string)) ,
        Class.FromType(typeof(Integer)) ,
        Class.FromType(typeof(Integer)) });
      }
      catch(System.Exception ee)
      {
        Throwable e = ThrowableWrapper.wrapThrowable(ee);
        e.printStackTrace();
      }
    }
    if (cstr != null)
    {
      try
      {
        objFont = (CATIFont) cstr.newInstance(
        new object[] { family , new  Integer (style) , new  Integer (size)});
       
      }
      catch(System.Exception)
      {
      }
    }
    return objFont;
  }
}
}
