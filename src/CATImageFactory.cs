namespace com.quavanex.catjdialog.theme {

using System;
using java.lang;
using System.IO;
using java.io;
using java.lang.reflect;
using com.ms.vjsharp.lang;
using com.quavanex.catjsystem;

/// <summary>
/// Builds images by reflection on a backend class through four constructors looked up once. Every
/// getter returns null when construction fails.
/// </summary>
public class CATImageFactory
{
  public static Class imageClass = null;

  
  private static  Constructor cstrFile = null;

  
  private static  Constructor cstrCrop = null;

  
  private static  Constructor cstrFiltered = null;

  
  private static  Constructor cstrBuffered = null;

  
  private static  bool bLoad = false;

 private static CATTrace _trace = new CATTrace(CATTrace.TraceLevel.TRACE_USER_LIGHT_2, 
                                      new CATTraceEntity("CATJDgTheme","CATImageFactory")); 
  /** Return the Image Instance from a file.
   *  @param file : java.io.File.
   *
   *  @return the  CATIImage
   */
  public static CATIImage getFileImage(java.io.File file)
  {
        // Dereferences file before anything else, so a null file throws here rather than returning
        // null.
        _trace.println(file.ToString());
        CATIImage objFileImage =null;
        // Must run before using cstrFile; if loading failed, cstrFile stays null and the call
        // below throws into the catch, giving null.
        CATImageFactory.initConstructors();
        try
        {
            objFileImage = (CATIImage) cstrFile.newInstance(new object[] { file});
        }
        catch(System.Exception)
        {
        }
        return objFileImage;
  }


  /** Return a cropped image from a source and some coords.
   *  @param image : CATImage.
   *  @param x,y,w,h : coords
   *
   *  @return the  CATIImage
   */
  public static CATIImage getCropImage(CATIImage image, int x, int y, int w, int h)
  {
    CATIImage objCropImage = null;
    CATImageFactory.initConstructors();
   
    try
    {
      objCropImage = (CATIImage) cstrCrop.newInstance(new object[] { image, 
        new  Integer (x),new  Integer (y),new  Integer (w), 
        new  Integer (h)});
    }
    catch(System.Exception)
    {
    }
    return objCropImage;
  }


  /** Return a filtered image from a source and a filter.
   *  @param image : CATIImage.
   *  @param filter : CATIImageFilter.
   *
   *  @return the  CATIImage
   */
  public static CATIImage getFilteredImage(CATIImage image, CATIImageFilter filter)
  {
    CATIImage objFilteredImage = null;
    CATImageFactory.initConstructors();
  
    try
    {
      objFilteredImage = (CATIImage) cstrFiltered.newInstance(new object[] { image, 
        filter});
    }
    catch(System.Exception)
    {
    }
    return objFilteredImage;
  }



  /** Return a new buffer of image.
   *  @param w,h : the dimension of the buffer.
   *
   *  @return the  CATIImage
   */
  public static CATIImage getBufferedImage(int w, int h)
  {
    // Delegates with a null transparent colour.
    return CATImageFactory.getBufferedImage(w, h, null);
  }

  
  public static CATIImage getBufferedImage(int w, int h, CATIColor iTransparentColor)
  {
    CATIImage objBufferedImage = null;
    CATImageFactory.initConstructors();
    
    try
    {
      // iTransparentColor may be null; the constructor is matched by its declared CATIColor type.
      objBufferedImage = (CATIImage) cstrBuffered.newInstance(new object[] { new  Integer (w), 
        new  Integer (h), iTransparentColor});
    }
    catch(System.Exception)
    {
    }
    return objBufferedImage;
  }


  /// <summary>
  /// Resolves all four constructors in one pass. bLoad is set first, so a failure is never retried,
  /// and constructors resolved before a failing lookup stay set while later ones stay null.
  /// </summary>
  private static void initConstructors()
  {
    // Only cstrFile is tested, since all four are filled in the same try.
    if (cstrFile == null && !bLoad)
    {
      try
      {
        bLoad = true;

        
        if (imageClass == null)
                    imageClass = Class.forName("com.quavanex.catjdialog.catjdgdotobj.CATDotImage");

        cstrFile = imageClass.getConstructor(
        new Class[] { Class.FromType(typeof(java.io.File)) });
        
        cstrCrop = imageClass.getConstructor(
        new Class[] { Class.FromType(typeof(CATIImage)) , 
        Class.FromType(typeof(Integer)) , 
        Class.FromType(typeof(Integer)) , 
        Class.FromType(typeof(Integer)) , 
        Class.FromType(typeof(Integer)) });
        
        cstrFiltered = imageClass.getConstructor(
        new Class[] {Class.FromType(typeof(CATIImage)) , 
        Class.FromType(typeof(CATIImageFilter)) });
        
        cstrBuffered = imageClass.getConstructor(
        new Class[] {Class.FromType(typeof(Integer)) , 
        Class.FromType(typeof(Integer)) , 
        Class.FromType(typeof(CATIColor)) });
      }
      catch(System.Exception ee)
      {
        Throwable e = ThrowableWrapper.wrapThrowable(ee);
        e.printStackTrace();
      }
    }
  }
}
}
