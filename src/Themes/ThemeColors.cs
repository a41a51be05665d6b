using System.Drawing;

namespace EvlaNor.Gauge.Themes
{
  /// <summary>
  /// One set of gauge colours. A class, so that the themes can fill a set through a copied
  /// reference.
  /// </summary>
  public class ThemeColors
  {
    public Color TextForeColor { get; set; }
    public Color PointerColor { get; set; }
    public Color PointerBackColor { get; set; }
    public Color PanelBackColor { get; set; }
    public Color PanelBorderColor { get; set; }
    public Color NeedleColor { get; set; }
    public Color ScaleLabelColor { get; set; }
    public Color MajorTickLineColor { get; set; }
    public Color MinorTickLineColor { get; set; }
    public Color ButtonOnColor { get; set; }
    public Color ButtonOFFColor { get; set; }
    public Color ButtonClickedColor { get; set; }
    public Color ButtonBackColor { get; set; }
    public Color KnobColor { get; set; }
    public Color KnobTone { get; set; }
    public Color KnobOuterBorderColor { get; set; }
  }
}
