using System.Drawing;

namespace EvlaNor.Gauge.Themes
{
  /// <summary>
  /// Base of the dark themes: the Base, Warning and Error colour sets, each filled with plain dark
  /// defaults that the derived theme overrides.
  /// </summary>
  public abstract class DarkTheme
  {
    protected DarkTheme(GaugeTheme theme)
    {
      Theme = theme;
      ColorsSet = new ThemeColors[] { Base, Warning, Error };
      foreach (var colorSet in ColorsSet)
      {
        colorSet.TextForeColor = Color.FromArgb(220, 220, 220);
        colorSet.PointerColor = Color.FromArgb(150, 150, 150);
        colorSet.PointerBackColor = Color.FromArgb(22, 22, 22);
        colorSet.PanelBackColor = Color.FromArgb(22, 22, 22);
        colorSet.PanelBorderColor = Color.FromArgb(122, 122, 122);
        colorSet.NeedleColor = Color.White;
        colorSet.ScaleLabelColor = Color.Silver;
        colorSet.MajorTickLineColor = Color.White;
        colorSet.MinorTickLineColor = Color.White;
        colorSet.ButtonOnColor = Color.FromArgb(150, 150, 150);
        colorSet.ButtonOFFColor = Color.FromArgb(40, 40, 40);
        colorSet.ButtonClickedColor = Color.FromArgb(43, 43, 43);
        colorSet.ButtonBackColor = Color.FromArgb(22, 22, 22);
        colorSet.KnobColor = Color.FromArgb(70, 70, 70);
        colorSet.KnobTone = Color.FromArgb(30, 30, 30);
        colorSet.KnobOuterBorderColor = Color.FromArgb(100, 100, 100);
      }
    }

    public GaugeTheme Theme { get; }

    public ThemeColors Base { get; } = new ThemeColors();
    public ThemeColors Warning { get; } = new ThemeColors();
    public ThemeColors Error { get; } = new ThemeColors();

    protected ThemeColors[] ColorsSet { get; }
  }
}
