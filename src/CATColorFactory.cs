namespace com.quavanex.catjdialog.theme {

using System;
using java.lang;
using java.lang.reflect;
using com.ms.vjsharp.lang;

/// <summary>
/// Creates colours by reflection on a backend class so this layer needs no compile-time reference
/// to it. Returns null whenever the backend cannot be loaded or built.
/// </summary>
public class CATColorFactory
{
  public static Class colorClass = null;
                           
  private static  Constructor cstr = null;

  static bool bLoad = false;

  /** Return the color with the desired  r , g and b component.
   *  @param r : red component from 0 to 255
   *  @param g : green component from 0 to 255
   *  @param b : blue component from 0 to 255
   *
   *  @return the  CATIColor
   */
  public static CATIColor getColor(int r, int g, int b)
  {
    CATIColor objColor = null;

    if (cstr == null && !bLoad)
    {
      try
      {
        // Set before the lookup so a failed load is attempted only once; later calls skip straight
        // to returning null.
        bLoad = true;
        
        // A caller may preset colorClass to substitute another backend class before the first
        // call.
        if (colorClass == null)
                    colorClass = Class.forName("com.quavanex.catjdialog.catjdgdotobj.CATDotColor");

        cstr = colorClass.getConstructor(
        new Class[] {Class.FromType(typeof(Integer)), Class.FromType(typeof(Integer)),
        Class.FromType(typeof(Integer))});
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
        // Components are boxed as Integer because the constructor was looked up with Integer
        // parameters; range checks, if any, are left to the backend.
        objColor = (CATIColor) cstr.newInstance(
        new object[] { new  Integer (r), new  Integer (g), new  Integer (b)});
        
      }
      catch(System.Exception ee)
      {
        Throwable e = ThrowableWrapper.wrapThrowable(ee);
        e.printStackTrace();
      }
    }
    return objColor;
    
  }
}
}
