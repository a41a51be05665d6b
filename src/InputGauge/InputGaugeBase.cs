/*
 * Base for gauges that take user input. It hides the limit, peak and info settings inherited from
 * GaugeBase, clamps Value to the Minimum..Maximum range, and draws a focus marker. Its mouse
 * handlers keep hover and press state on the InputGaugeButton objects in Buttons by testing the
 * pointer against each visible button's Region, and they repaint when that state changes. Derived
 * gauges add buttons to Buttons, assign their regions while painting, and read Clicked and
 * MouseOver to draw them.
 */
using EvlaNor.Gauge.Themes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNor.Gauge.InputGauge
{
  public abstract class InputGaugeBase : GaugeBase
  {
    /// <summary>
    /// These redeclare GaugeBase settings with private setters and keep them out of the designer
    /// and serialization, so users of input gauges cannot change them.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<GaugeLimitRange> Limits { get; private set; }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool IgnoreLimits { get; private set; }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool InvertLimit { get; private set; }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double WarningLimit { get; private set; } = double.NaN;

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double ErrorLimit { get; private set; } = double.NaN;

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool PeakVisible { get; private set; }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public GaugeInfoMode InfoMode { get; private set; }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public GaugeInfoType InfoPage { get; private set; } = GaugeInfoType.Range;

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int PeakHoldDuration { get; private set; }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ThemeColors ErrorColors { get; private set; }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ThemeColors WarningColors { get; private set; }

    [Category("Gauge Input")]
    [Description("Enable / disable mouse wheel input.")]
    [DefaultValue(true)]
    public bool MouseInputEnabled { get; set; } = true;

    [Category("Gauge Input")]
    [Description("Enable / disable keyboard input.")]
    [DefaultValue(true)]
    public bool KeyboardInputEnabled { get; set; } = true;

    [Category("Gauge Data"), Description("Initial Gauge Value. Value for input gauge bound between max and min.")]
    public override double Value
    {
      get
      {
        return base.Value;
      }
      set
      {
        // Values outside the range are pinned to the nearest bound before they reach GaugeBase;
        // with Minimum 0 and Maximum 100, setting 150 stores 100 and setting -5 stores 0.
        base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
      }
    }

    public FocusStyle FocusStyle { get; set; }

    public int FocusSize { get; set; } = 20;

    public int FocusWidth { get; set; } = 2;

    internal bool IsBinaryInput { get; set; }

    public List<InputGaugeButton> Buttons = new List<InputGaugeButton>();

    public InputGaugeBase()
    {
      // The inherited limit settings are written through base because the redeclared properties
      // above have private setters and hide the inherited ones.
      base.WarningLimit = base.ErrorLimit = double.NaN;
      base.IgnoreLimits = true;
    }

    protected override void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);
      // Repaint on focus changes so that the focus border or the corner marks appear and
      // disappear.
      Invalidate();
    }

    protected override void OnLostFocus(EventArgs e)
    {
      base.OnLostFocus(e);
      Invalidate();
    }


    protected override void OnPaintCompleted(GaugePaintEventArgs e)
    {
      base.OnPaintCompleted(e);
      // Target style draws an L-shaped mark at each corner, each arm FocusSize pixels long and
      // drawn with a FocusWidth pen; the far corners use Width - 1 and Height - 1 to stay inside
      // the control.
      if (Focused && FocusStyle == FocusStyle.Target)//Draw focus sign
      {
        Pen p = new Pen(e.PointerColor, FocusWidth);
        //Top left
        Point pt = new Point(0, 0);
        e.Graphics.DrawLine(p, pt.X, pt.Y, pt.X + FocusSize, pt.Y);
        e.Graphics.DrawLine(p, pt.X, pt.Y, pt.X, pt.Y + FocusSize);
        //Top Right
        pt = new Point(Width - 1, 0);
        e.Graphics.DrawLine(p, pt.X, pt.Y, pt.X - FocusSize, pt.Y);
        e.Graphics.DrawLine(p, pt.X, pt.Y, pt.X, pt.Y + FocusSize);
        //Bottom Right
        pt = new Point(Width - 1, Height - 1);
        e.Graphics.DrawLine(p, pt.X, pt.Y, pt.X - FocusSize, pt.Y);
        e.Graphics.DrawLine(p, pt.X, pt.Y, pt.X, pt.Y - FocusSize);
        //Bottom Left
        pt = new Point(0, Height - 1);
        e.Graphics.DrawLine(p, pt.X, pt.Y, pt.X + FocusSize, pt.Y);
        e.Graphics.DrawLine(p, pt.X, pt.Y, pt.X, pt.Y - FocusSize);
        p.Dispose();
      }
    }


    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      foreach (InputGaugeButton btn in Buttons.Where(x => x.Visible))
      {
        if (btn.Region != null)
        {
          // Invalidate is called only when a button's hover state actually flips, not on every
          // move.
          bool MOver = btn.Region.IsVisible(e.X, e.Y);
          if (btn.MouseOver != MOver)
          {
            btn.MouseOver = MOver;
            Invalidate();
          }
        }
      }
    }

    protected override void OnMouseDoubleClick(MouseEventArgs e)
    {
      base.OnMouseDoubleClick(e);
      // A double click over any visible button does nothing here; elsewhere it resets the gauge
      // when mouse input is enabled.
      foreach (InputGaugeButton btn in Buttons.Where(x => x.Visible))
        if (btn.MouseOver) return;
      if (MouseInputEnabled)
      {
        Reset(true);
        Invalidate();
      }
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      // All buttons, hidden ones too, lose hover when the pointer leaves, since no further move
      // events will clear it.
      foreach (InputGaugeButton btn in Buttons)
        btn.MouseOver = false;
      base.OnMouseLeave(e);
      Invalidate();
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      // Clearing first means at most one button is marked pressed, and only the first hovered
      // visible button in list order gets Clicked.
      ClearButtonClickedState();
      if (e.Button == MouseButtons.Left)
      {
        foreach (InputGaugeButton btn in Buttons.Where(x => x.Visible))
        {
          if (btn.MouseOver)
          {
            btn.Clicked = true;
            Invalidate();
            break;
          }
        }
      }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      // Release clears every pressed flag whether or not the pointer is still over the button.
      ClearButtonClickedState();
      Invalidate();
    }

    private void ClearButtonClickedState()
    {
      foreach (InputGaugeButton btn in Buttons)
        btn.Clicked = false;
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
      base.OnMouseClick(e);
      // A left click takes focus, which fires the focus repaint above.
      if (e.Button == MouseButtons.Left)
        Select();
    }
  }
}
