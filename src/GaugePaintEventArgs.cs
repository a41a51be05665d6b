using EvlaNor.Gauge.Themes;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaNor.Gauge
{
  /// <summary>
  /// Paint arguments handed through one gauge paint; ClipRectangle is the whole client area and
  /// Colors the set that the gauge paints with.
  /// </summary>
  public class GaugePaintEventArgs : PaintEventArgs
  {
    public GaugePaintEventArgs(Graphics graphics, Rectangle clientRectangle, DarkTheme theme) : base(graphics, clientRectangle)
    {
      Theme = theme;
      Colors = theme.Base;
    }

    public DarkTheme Theme { get; }

    public ThemeColors Colors { get; set; }

    public Color TextColor { get { return Colors.TextForeColor; } }

    public Color PointerColor { get { return Colors.PointerColor; } }
  }
}
