/*
 * Builds the dark grey gauge colour scheme on top of DarkTheme: shared label, tick, pointer back
 * and button colours go onto each ColorsSet entry, then the Base, Warning and Error states get
 * their own text, pointer, panel, needle and button-on colours.
 */
using System.Drawing;

namespace EvlaNor.Gauge.Themes
{
  class DarkGreyTheme : DarkTheme
  {
    public DarkGreyTheme() : base(GaugeTheme.DarkGrey)
    {
      //Colors for all states
      foreach (var colorSet in ColorsSet)
      {
        colorSet.ScaleLabelColor = Color.Silver;
        colorSet.MajorTickLineColor = Color.White;
        colorSet.MinorTickLineColor = Color.White;
        colorSet.PointerBackColor = Color.FromArgb(22, 22, 22);
        colorSet.ButtonBackColor = Color.FromArgb(22, 22, 22);
        colorSet.ButtonClickedColor = Color.FromArgb(43, 43, 43);
      }

      //Colors for normal state
      ThemeColors color = this.Base;
      color.TextForeColor = Color.FromArgb(220, 220, 220);
      // Base sets no PointerBackColor, so it keeps the loop's (22, 22, 22) if Base is among
      // ColorsSet, otherwise its earlier value.
      color.PointerColor = Color.FromArgb(150, 150, 150);
      color.PanelBackColor = Color.FromArgb(22, 22, 22);
      color.PanelBorderColor = Color.FromArgb(122, 122, 122);
      color.NeedleColor = Color.White;
      color.ButtonOnColor = Color.FromArgb(150, 150, 150);

      //Colors for warnning condition
      color = this.Warning;
      color.TextForeColor = Color.FromArgb(255, 255, 128);
      color.PointerBackColor = Color.FromArgb(22, 22, 22);
      color.PointerColor = Color.FromArgb(200, 160, 000);
      color.PanelBackColor = Color.FromArgb(60, 60, 000);
      color.PanelBorderColor = Color.FromArgb(192, 192, 000);
      // Warning sets no NeedleColor, so its needle keeps its earlier value; the button copies the
      // (200, 160, 0) pointer colour just set.
      color.ButtonOnColor = color.PointerColor;

      //Colors for Error condition
      color = Error;
      color.TextForeColor = Color.FromArgb(255, 192, 192);
      color.PointerBackColor = Color.FromArgb(22, 22, 22);
      color.PointerColor = Color.FromArgb(180, 000, 000);
      color.PanelBackColor = Color.FromArgb(60, 000, 000);
      color.PanelBorderColor = Color.FromArgb(255, 128, 128);
      color.NeedleColor = Color.FromArgb(255, 127, 127);
      // Assigned after PointerColor, so the Error button uses (180, 0, 0).
      color.ButtonOnColor = color.PointerColor;
    }
  }
}
