/*
 * Builds the dark blue gauge colour scheme on top of DarkTheme. It first writes the label, tick,
 * pointer back and button colours onto each entry in ColorsSet, then sets text, pointer, panel,
 * needle and button-on colours separately for the Base, Warning and Error states. Edits go through
 * object references, so they change the theme's stored colour sets.
 */
using System.Drawing;

namespace EvlaNor.Gauge.Themes
{
  class DarkBlueTheme : DarkTheme
  {
    public DarkBlueTheme() : base(GaugeTheme.DarkBlue)
    {
      //Colors for all states
      foreach (var colorSet in ColorsSet)
      {
        // Properties of the foreach variable can be assigned only because the entries are
        // reference types.
        colorSet.ScaleLabelColor = Color.FromArgb(220, 220, 220);
        colorSet.MajorTickLineColor = Color.FromArgb(122, 150, 173);
        colorSet.MinorTickLineColor = Color.FromArgb(122, 150, 173);
        colorSet.PointerBackColor = Color.FromArgb(22, 22, 22);
        colorSet.ButtonBackColor = Color.FromArgb(10, 24, 38);
        colorSet.ButtonClickedColor = Color.FromArgb(15, 37, 58);
      }

      //Colors for normal state
      ThemeColors color = this.Base;
      color.TextForeColor = Color.FromArgb(220, 220, 220);
      // Set after the loop, so if Base is one of the ColorsSet entries this replaces the shared
      // (22, 22, 22).
      color.PointerBackColor = Color.FromArgb(10, 24, 38);
      color.PointerColor = Color.FromArgb(71, 102, 140);
      color.PanelBackColor = Color.FromArgb(22, 49, 76);
      color.PanelBorderColor = Color.FromArgb(122, 150, 173);
      color.NeedleColor = Color.FromArgb(0, 178, 255);
      color.ButtonOnColor = Color.FromArgb(71, 102, 140);

      //Colors for warnning condition
      color = this.Warning;
      color.TextForeColor = Color.FromArgb(255, 255, 128);
      color.PointerBackColor = Color.FromArgb(10, 24, 38);
      color.PointerColor = Color.FromArgb(200, 160, 000);
      color.PanelBackColor = Color.FromArgb(60, 60, 000);
      color.PanelBorderColor = Color.FromArgb(192, 192, 000);
      color.NeedleColor = Color.FromArgb(255, 255, 128);
      // Reads the PointerColor just assigned, so button and pointer share (200, 160, 0).
      color.ButtonOnColor = color.PointerColor;

      //Colors for Error condition
      color = Error;
      color.TextForeColor = Color.FromArgb(255, 192, 192);
      color.PointerBackColor = Color.FromArgb(10, 24, 38);
      color.PointerColor = Color.FromArgb(180, 000, 000);
      color.PanelBackColor = Color.FromArgb(60, 000, 000);
      color.PanelBorderColor = Color.FromArgb(255, 128, 128);
      color.NeedleColor = Color.FromArgb(255, 127, 127);
      color.ButtonOnColor = color.PointerColor;

    }
  }

}
