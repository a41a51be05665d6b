/*
 * Draws a gauge button that shows and edits one bit of the inherited Value. Painting reads the bit
 * chosen by BitIndex to pick the on or off color. It then lays out an indicator bar, the Title
 * text and an optional black-and-white symbol according to ButtonStyle. The single
 * InputGaugeButton registered in the constructor gets a hit region equal to the painted rectangle,
 * so the base class mouse handlers can track hover and press on it. A left click runs
 * TriggerButton, which rewrites Value according to Trigger, and the Value setter then clamps the
 * result.
 */
using EvlaNor.Gauge.ImageProcessing;
using EvlaNor.Gauge.Themes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvlaNor.Gauge.InputGauge
{
  public class BitButton : DiscreteInputBase
  {
    /// <summary>
    /// Black-and-white copy of Image built in the Image setter, null when no image is set; the
    /// symbol styles paint from this copy rather than from Image.
    /// </summary>
    GrayScaleImage ImageBuffer;
    public BitButton()
    {

      this.Size = new System.Drawing.Size(80, 80);
      // The one button is added to the base Buttons list and made visible, because the base mouse
      // handlers only hover-test and press visible buttons in that list.
      Button = new InputGaugeButton();
      Button.Visible = true;
      this.Buttons.Add(Button);
    }

    [Category("Gauge Data"), Description("Gauge image symbol.Expecting black symbol on white background.")]
    public Image Image
    {
      get { return _Image; }
      set
      {
        _Image = value;
        // The grayscale conversion and the threshold at 128 run once here, so painting does not
        // repeat them.
        ImageBuffer = _Image == null ? null : Adjustment.Threshold(new ColorImage(_Image).ToGrayScaleImage(), 128);
        Invalidate();
      }
    }
    Image _Image = null;

    [Category("Gauge Layout"), Description("Button Style")]
    [DefaultValue(typeof(BitButtonStyle), "TopIndicator")]
    public BitButtonStyle ButtonStyle
    {
      get { return _Style; }
      set { SetValue(ref _Style, value); }
    }
    BitButtonStyle _Style = BitButtonStyle.TopIndicator;

    [Category("Gauge Layout"), Description("Gauge corner radius. Not applicable for Rectangle and Circle")]
    [DefaultValue(10)]
    public int CornerSize
    {
      get { return _CornerSize; }
      set { SetValue(ref _CornerSize, value); }
    }
    int _CornerSize = 10;

    [Category("Gauge Data"), Description("Bit Index, start from 0 to 31")]
    [DefaultValue(0)]
    public int BitIndex
    {
      get { return _BitIndex; }
      set
      {
        // Only bits 0 to 31 are allowed because Value is bound to 0..uint.MaxValue, 32 bits.
        if (value < 0 || value > 31) throw new ArgumentOutOfRangeException();
        SetValue(ref _BitIndex, value);
      }
    }
    int _BitIndex = 0;

    InputGaugeButton Button;

    protected override void OnPaintGauge(GaugePaintEventArgs e)
    {
      base.OnPaintGauge(e);
      Rectangle Rec = e.ClipRectangle;
      // Shrinking by one pixel keeps the right and bottom border lines inside the clip area.
      Rec.Width -= 1; Rec.Height -= 1;
      // The hit region is rebuilt only when the rectangle changes, with LastRec holding the
      // rectangle last used.
      if (Rec != LastRec)
      {
        Button.Region = new Region(Rec);
        LastRec = Rec;
      }
      // Clicked is set by the base OnMouseDown and cleared on mouse up; while it is set the
      // gradient direction is inverted, so the button looks pushed in.
      bool Clicked = Button.Clicked;
      Pen BorderPen = new Pen(Focused && FocusStyle == FocusStyle.Border ? Color.FromKnownColor(KnownColor.Highlight) : e.Colors.KnobOuterBorderColor);
      GraphicsPath gp = DrawingEx.GradientFillRoundedRectangle(e.Graphics, Rec, CornerSize, e.Colors.KnobColor, e.Colors.KnobTone,
          Clicked ? BrushDirection.InvertDownDiagonal : BrushDirection.DownDiagonal);
      e.Graphics.DrawPath(BorderPen, gp);
      BorderPen.Dispose(); gp.Dispose();

      // For a 79 by 79 Rec the indicator is 47 by 11 pixels (79 × 0.6 = 47.4 and 79 × 0.15 =
      // 11.85, both truncated), centered before the style moves it.
      int IndicatorWidth = (int)(Rec.Width * 0.6);
      int IndicatorHeight = (int)(Rec.Height * 0.15);
      Point Center = DrawingEx.CenterFromRectangle(Rec).RoundCeil();
      Rectangle IndicatorRec = DrawingEx.RectangleFromCenter(Center, IndicatorWidth, IndicatorHeight);

      // sRec stays empty when there is no image, so the stacked image layouts then reserve no
      // height for it.
      Rectangle sRec = new Rectangle();
      if (ImageBuffer != null)
        sRec = DrawingEx.RectangleFromCenter(Center, ImageBuffer.Width, ImageBuffer.Height);

      // The mask and Value are both long, so bit 31 is tested like the others.
      long Mask = 1L << BitIndex;
      // The double Value is truncated to long before the bit is tested. For example, Value 5.0
      // with BitIndex 2 gives 5 & 4, so the bit is active.
      bool Active = ((long)Value & Mask) != 0;
      Color BtnColor = Active ? e.Colors.ButtonOnColor : e.Colors.ButtonOFFColor;
      // The pressed color overrides both the on and the off color.
      if (Clicked) BtnColor = e.Colors.ButtonClickedColor;

      // With no Title the text rectangle has zero size, so the stacked layouts add no height for
      // text.
      SizeF TextSize = string.IsNullOrEmpty(Title) ? new SizeF(0, 0) : e.Graphics.MeasureString(Title, FontTitle);
      Rectangle TRec = DrawingEx.RectangleFromCenter(Center, (int)TextSize.Width, (int)TextSize.Height);

      switch (ButtonStyle)
      {
        case BitButtonStyle.TopIndicator:
          // For a Rec height of 79 the indicator moves up 19 pixels and the title moves down 9,
          // splitting the face into an indicator half and a text half.
          IndicatorRec.Offset(0, -Rec.Height / 4);
          DrawingEx.FillRoundedRectangle(e.Graphics, IndicatorRec, 3, BtnColor);
          TRec.Offset(0, Rec.Height / 8);
          TextRenderer.DrawText(e.Graphics, Title, FontTitle, TRec, e.TextColor);
          break;
        case BitButtonStyle.BottomIndicator:
          IndicatorRec.Offset(0, Rec.Height / 4);
          DrawingEx.FillRoundedRectangle(e.Graphics, IndicatorRec, 3, BtnColor);
          TRec.Offset(0, -Rec.Height / 8);
          TextRenderer.DrawText(e.Graphics, Title, FontTitle, TRec, e.TextColor);
          break;
        case BitButtonStyle.TextOnly:
          // The gradient runs from ButtonOnColor to a copy darkened to 90% of its HSV value; an
          // active button gets this filled face, while an inactive one shows only its text, drawn
          // in ButtonOnColor.
          HSVColor hsv = HSVColor.FromRGB(e.Colors.ButtonOnColor);
          hsv.Value = (int)(hsv.Value * 0.9);
          if (Active && !Clicked)
            DrawingEx.GradientFillRoundedRectangle(e.Graphics, Rec, CornerSize, e.Colors.ButtonOnColor, hsv.ToRGB(),
                        Clicked ? BrushDirection.InvertDownDiagonal : BrushDirection.DownDiagonal).Dispose();
          Color TextColor = e.Colors.TextForeColor;
          if (!Active) TextColor = e.Colors.ButtonOnColor;
          TextRenderer.DrawText(e.Graphics, Title, FontTitle, TRec, TextColor);
          break;
        case BitButtonStyle.ImageOnly:
          DrawingEx.PaintSymbol(e.Graphics, sRec, BtnColor, ImageBuffer);
          break;
        case BitButtonStyle.TextOverImage:
          // Title and image are stacked and the pair is centered in the control height, with the
          // top clamped at zero. Example: Height 80, text 16 high and image 32 high give a top of
          // 16, text at 16 and image at 32.
          int tHeightI = sRec.Height + TRec.Height;
          int tTopI = Math.Max((this.Height - tHeightI) / 2, 0);
          TRec.Y = tTopI;
          sRec.Y = TRec.Bottom;
          TextRenderer.DrawText(e.Graphics, Title, FontTitle, TRec, e.TextColor);
          DrawingEx.PaintSymbol(e.Graphics, sRec, BtnColor, ImageBuffer);
          break;
        case BitButtonStyle.ImageOverText:
          // Same centering as TextOverImage, with the image placed first and the text directly
          // beneath it.
          int tHeightT = sRec.Height + TRec.Height;
          int tTopT = Math.Max((this.Height - tHeightT) / 2, 0);
          sRec.Y = tTopT;
          TRec.Y = sRec.Bottom;
          TextRenderer.DrawText(e.Graphics, Title, FontTitle, TRec, e.TextColor);
          DrawingEx.PaintSymbol(e.Graphics, sRec, BtnColor, ImageBuffer);
          break;
      }
    }

    /// <summary>
    /// Starts empty so the first paint always assigns the button region.
    /// </summary>
    Rectangle LastRec = Rectangle.Empty;

    protected override void OnMouseClick(MouseEventArgs e)
    {
      // The bit changes before the base handler runs, and that handler's left-click branch then
      // selects the control.
      if (e.Button == MouseButtons.Left) TriggerButton();
      base.OnMouseClick(e);
    }

    private void TriggerButton()
    {
      // Worked on as long, so a result with bit 31 set stays positive and fits the Value clamp
      // (0..uint.MaxValue).
      long Flag = 1L << BitIndex;
      switch (Trigger)
      {
        case BitButtonTrigger.Toggle:
          // Example: Value 6 with BitIndex 1 gives 6 ^ 2 = 4, and a second toggle restores 6.
          Value = (long)Value ^ Flag;
          break;
        case BitButtonTrigger.PushToSet:
          Value = (long)Value | Flag;
          break;
        case BitButtonTrigger.PushToClear:
          Value = (long)Value & ~Flag;
          break;
        case BitButtonTrigger.ExclusiveSet:
          // ExclusiveSet leaves only the selected bit set, while Clear zeroes every bit whatever
          // BitIndex is.
          Value = Flag;
          break;
        case BitButtonTrigger.Clear:
          Value = 0;
          break;
      }
    }
  }
}
