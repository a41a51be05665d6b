/*
 * Base for on/off button gauges: it opens the Value range to 0..uint.MaxValue, holds the InputType
 * and Trigger settings, and picks the theme color set used for painting from InputType.
 */
using EvlaNor.Gauge.Themes;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvlaNor.Gauge.InputGauge
{
  public abstract class DiscreteInputBase : InputGaugeBase
  {
    public DiscreteInputBase()
    {
      IsBinaryInput = true;
      Title = "ButtonText";
      // The range spans 0 to uint.MaxValue so that any 32-bit pattern fits through the Value
      // clamp.
      Maximum = uint.MaxValue;
      Minimum = 0;
      Unit = string.Empty;
    }


    [Category("Gauge Input")]
    [Description("Input type: Normal, Warning or Error.")]
    [DefaultValue(typeof(DiscreteInputType), "Normal")]
    public DiscreteInputType InputType
    {
      get { return _Type; }
      set { SetValue(ref _Type, value); }
    }
    DiscreteInputType _Type = DiscreteInputType.Normal;

    [Category("Gauge Input")]
    [Description("Button trigger mode.")]
    [DefaultValue(typeof(BitButtonTrigger), "Toggle")]
    public BitButtonTrigger Trigger
    {
      get { return _Trigger; }
      set { SetValue(ref _Trigger, value); }
    }
    BitButtonTrigger _Trigger = BitButtonTrigger.Toggle;

    /// <summary>
    /// Only sets e.Colors to the theme set matching InputType and draws nothing; BitButton calls it
    /// first, so the colors it reads afterwards come from this choice. Any other InputType value
    /// leaves e.Colors unchanged.
    /// </summary>
    protected override void OnPaintGauge(GaugePaintEventArgs e)
    {
      switch (InputType)
      {
        case DiscreteInputType.Normal:
          e.Colors = e.Theme.Base;
          break;
        case DiscreteInputType.Warning:
          e.Colors = e.Theme.Warning;
          break;
        case DiscreteInputType.Error:
          e.Colors = e.Theme.Error;
          break;
      }
    }
  }
}
