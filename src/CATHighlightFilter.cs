/*
 * Recolours images in a theme colour while keeping each pixel's alpha and lightness. The
 * constructor fills a 256-entry table by calling ConvertHSLtoRGB once per lightness step, so
 * filterRGB only runs ConvertRGBtoHSL per pixel and looks the result up in the table. For a pure
 * red filter colour, entry 0 is black, entry 255 is white and entries near 128 are almost pure
 * red.
 */
namespace com.quavanex.catjdialog.theme {
using System;
using java.lang;
using com.ms.vjsharp.util;

public class CATHighlightFilter : CATIImageFilter
{
  /// <summary>
  /// Plain value holder for 0 to 255 channels, passed into and out of the colour conversions.
  /// </summary>
  class RGBColor : CATIColor
    {
      int _r, _g, _b;
      CATHighlightFilter _owner;

      public RGBColor(CATHighlightFilter iOwner, int iR, int iG, int iB)
      {
          _owner = iOwner;
          _r = iR;
          _g = iG;
          _b = iB;
      }

      public virtual int getRed ()
      {
	return _r;
      }

      public virtual int getGreen ()
      {
	return _g;
      }

      public virtual int getBlue ()
      {
	return _b;
      }

      public virtual string getName ()
      {
	return null;
      }

    } // end inner class


  int[] _rgbByLightness=new int[256];

  /// <summary>
  /// _rgbByLightness[i] is the packed RGB of the filter colour's hue and saturation at lightness
  /// i/255.
  /// </summary>
  public CATHighlightFilter(CATTheme iTheme, CATTheme.ThFilter filter)
  {
    HSLColor hsl = ConvertRGBtoHSL(iTheme.getColor(filter._color));
    for (int i = 0; i < 256; i++)
    {
      hsl._l = i / 255.0F;
      CATIColor c = ConvertHSLtoRGB(hsl);
      _rgbByLightness[i] = (c.getRed() << 16) | (c.getGreen() << 8) | c.getBlue();
    }
  }

  /// <summary>
  /// Keeps the pixel's alpha and recolours it at its own lightness.
  /// </summary>
  public virtual int filterRGB(int x, int y, int rgb)
  {
    HSLColor hsl = ConvertRGBtoHSL(new RGBColor(this, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF));
    return (rgb & unchecked((int)0xFF000000)) | _rgbByLightness[Utilities.floatToInt(hsl._l * 255.0F)];
  }

  /// <summary>
  /// Components are fractions from 0 to 1; hue counts a full turn as 1.
  /// </summary>
  class HSLColor 
  {
    public float _h;
    public float _s;
    public float _l;
    CATHighlightFilter _owner;
    
    public override string ToString()
    {
      return "HSL(" + Float.toString(_h) + "," + Float.toString(_s) + "," + Float.toString(_l) + ")";
    }

    protected internal HSLColor(CATHighlightFilter iOwner)
    {
        _owner = iOwner;
    }
  }

  /// <summary>
  /// Lightness is the mean of the largest and smallest channel. Black returns all zeros, and a grey
  /// returns hue and saturation 0, so the hue step never divides by a zero delta.
  /// </summary>
  private HSLColor ConvertRGBtoHSL(CATIColor iColor)
  {
    float r = iColor.getRed() / 255.0F;
    float g = iColor.getGreen() / 255.0F;
    float b = iColor.getBlue() / 255.0F;
	float min, max, delta;
	HSLColor hsl = new HSLColor(this); 
	// Default value
	hsl._h = hsl._s = hsl._l = 0.0F;

	// Compute max & min 
	max = java.lang.Math.max(java.lang.Math.max(r, g), b);
	min = java.lang.Math.min(java.lang.Math.min(r, g), b);

	// Compute L
	hsl._l = (max + min) / 2;

	// Out ?
	if (hsl._l <= 0)
		return hsl;

	// Compute S
	hsl._s = delta = (max - min);	
	if (hsl._s > 0)
		hsl._s = hsl._s / ((hsl._l <= 0.5F) ? max + min : 2 - max - min);
	else
		return hsl;
	
	// Compute H
	float   rc = (max - r) / delta;
	float   gc = (max - g) / delta;
	float  bc = (max - b) / delta;       
	// Hue is first found in sixths from which channel is largest and which is smallest, then
	// scaled to 0..1; pure red takes the first branch with bc = 1, giving 6/6 = 1.0.
	if (r == max)
		hsl._h = g == min ? 5 + bc : 1 - gc; 
	else if (g == max)
		hsl._h = b == min ? 1 + rc : 3 - bc;
	else
		hsl._h = r == min ? 3 + gc : 5 - rc;
	hsl._h = hsl._h / 6.0F;
		  
return hsl;
}

/// <summary>
/// Channels run between a min and a max derived from lightness and saturation; within a sextant,
/// mid1 rises and mid2 falls by the fraction of hue past the sextant start.
/// </summary>
private CATIColor ConvertHSLtoRGB(HSLColor iHSL)
{
	float h = iHSL._h;
	float s = iHSL._s;
	float l = iHSL._l;
	float r = 0.0F;
	float g = 0.0F;
	float b = 0.0F;
	// Out?
	float max = (l <= 0.5F) ? l * (1.0F + s) : l + s - l * s;
	if (max <= 0)
	{
		r = g = b = 0.0F;
		return new RGBColor(this, 
			                   Utilities.floatToInt(255.0F * r),
		                           Utilities.floatToInt(255.0F * g),
                                           Utilities.floatToInt(255.0F * b));
	}
	
	// get min
	float min = l + l - max;
	float sv = (max - min) / max;
	// var decl
	float sextant, fract, vsf, mid1, mid2;

	// Hue 1.0, which pure red gives, would make sextant 6; no case matches that, so the result
	// would stay black. Hue 0 is the same colour.
	if (h == 1.0F)
		h = 0;
	// get rid of value of h = 1
	h = h * 6;
	
	sextant = Utilities.floatToInt(h);
	fract = h - sextant;
	vsf = max * sv * fract;
	mid1 = min + vsf;
	mid2 = max - vsf;

	switch ((int)sextant) {
		case 0: 
			r = max;
			g = mid1;
			b = min;
			break;
		case 1:
			r = mid2; 
			g = max; 
			b = min;
		        break;
		case 2:
			r = min;
			g = max;
			b = mid1;
			break;
		case 3:
			r = min;
			g = mid2;
			b = max; 	
			break;
		case 4: 
			r = mid1;
			g = min; 
			b = max;
			break; 
		case 5:
			r = max; 
			g = min;
			b = mid2;
			break;
	}

return new RGBColor(this, Utilities.floatToInt(255.0F * r), Utilities.floatToInt(255.0F * g), Utilities.floatToInt(255.0F * b));
}
}
}
