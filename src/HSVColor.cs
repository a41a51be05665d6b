using System;
using System.Drawing;

namespace EvlaNor.Gauge
{
  /// <summary>
  /// Colour as hue (degrees), saturation (0 to 1) and Value, the brightness from 0 to 255.
  /// </summary>
  public class HSVColor
  {
    double Hue;
    double Saturation;

    public int Value { get; set; }

    public static HSVColor FromRGB(Color color)
    {
      int max = Math.Max(color.R, Math.Max(color.G, color.B));
      int min = Math.Min(color.R, Math.Min(color.G, color.B));
      // HSV and HSL share the hue, so Color.GetHue serves here.
      return new HSVColor { Hue = color.GetHue(), Saturation = max == 0 ? 0 : (max - min) / (double)max, Value = max };
    }

    public Color ToRGB()
    {
      double h = Hue / 60;
      double f = h - Math.Floor(h);
      int v = Value;
      int p = (int)Math.Round(v * (1 - Saturation));
      int q = (int)Math.Round(v * (1 - f * Saturation));
      int t = (int)Math.Round(v * (1 - (1 - f) * Saturation));
      switch ((int)h % 6)
      {
        case 0: return Color.FromArgb(v, t, p);
        case 1: return Color.FromArgb(q, v, p);
        case 2: return Color.FromArgb(p, v, t);
        case 3: return Color.FromArgb(p, q, v);
        case 4: return Color.FromArgb(t, p, v);
        default: return Color.FromArgb(v, p, q);
      }
    }
  }
}
