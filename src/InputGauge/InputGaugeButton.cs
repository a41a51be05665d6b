/*
 * Plain state for one clickable area: its visibility, its hit-test region, and the pressed and
 * hover flags set by InputGaugeBase's mouse handlers.
 */
using System.Drawing;

namespace EvlaNor.Gauge.InputGauge
{
  public class InputGaugeButton
  {
    public bool Visible { get; set; }
    public Region Region { get; set; }
    public bool Clicked { get; set; }
    public bool MouseOver { get; set; }
    public object ButtonHandler { get; set; }
    public object Tag { get; set; }
  }
}
