using EvlaNor.Gauge.ImageProcessing;
using EvlaNor.Gauge.InputGauge;
using EvlaNor.Gauge.Themes;
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace EvlaNor.Gauge.Tests
{
  public class BitButtonTests
  {
    // DarkGreyTheme's Base set and DarkTheme's default ButtonOFFColor.
    static readonly Color On = Color.FromArgb(150, 150, 150);
    static readonly Color Off = Color.FromArgb(40, 40, 40);
    static readonly Color Pressed = Color.FromArgb(43, 43, 43);

    // Centre of the TopIndicator indicator on an 80 by 80 button.
    static Color Indicator(BitButton button)
    {
      return Ui.Draw(button).GetPixel(40, 21);
    }

    [Theory]
    [InlineData(BitButtonTrigger.Toggle, 2, 1)]
    [InlineData(BitButtonTrigger.PushToSet, 1, 7)]
    [InlineData(BitButtonTrigger.PushToClear, 2, 1)]
    [InlineData(BitButtonTrigger.ExclusiveSet, 1, 2)]
    [InlineData(BitButtonTrigger.Clear, 1, 0)]
    public void LeftClickChangesTheBitByTrigger(BitButtonTrigger trigger, int bitIndex, double expected)
    {
      BitButton button = new BitButton { Trigger = trigger, BitIndex = bitIndex, Value = 5 };
      Ui.Mouse(button, "OnMouseClick");
      Assert.Equal(expected, button.Value);
    }

    [Fact]
    public void OtherButtonsRangeAndBitIndexAreGuarded()
    {
      BitButton button = new BitButton { Value = 5 };
      Ui.Mouse(button, "OnMouseClick", MouseButtons.Right);
      Assert.Equal(5, button.Value);

      // Bit 31 sets beside the others, which still show.
      button.BitIndex = 31;
      Ui.Mouse(button, "OnMouseClick");
      Assert.Equal(2147483653d, button.Value);
      button.BitIndex = 0;
      Ui.AssertColor(On, Indicator(button));

      Assert.Throws<ArgumentOutOfRangeException>(() => button.BitIndex = 32);
      Assert.Throws<ArgumentOutOfRangeException>(() => button.BitIndex = -1);
    }

    [Fact]
    public void IndicatorShowsTheBitAndThePress()
    {
      BitButton button = new BitButton { BitIndex = 1, Value = 2 };
      string events = "";
      button.MouseDown += (s, e) => events += "Down ";
      button.MouseUp += (s, e) => events += "Up";
      Ui.AssertColor(On, Indicator(button));
      button.Value = 5;
      Ui.AssertColor(Off, Indicator(button));

      Ui.Mouse(button, "OnMouseMove", MouseButtons.None);
      Ui.Mouse(button, "OnMouseDown");
      Ui.AssertColor(Pressed, Indicator(button));
      Ui.Mouse(button, "OnMouseUp");
      Ui.AssertColor(Off, Indicator(button));
      Assert.Equal("Down Up", events);
    }

    // Black top left quarter, light grey (above the threshold) bottom right quarter.
    static Bitmap Symbol()
    {
      Bitmap image = new Bitmap(20, 20);
      using (Graphics g = Graphics.FromImage(image))
      {
        g.Clear(Color.White);
        g.FillRectangle(Brushes.Black, 0, 0, 10, 10);
        g.FillRectangle(new SolidBrush(Color.FromArgb(200, 200, 200)), 10, 10, 10, 10);
      }
      return image;
    }

    [Theory]
    [InlineData(BitButtonStyle.BottomIndicator)]
    [InlineData(BitButtonStyle.TextOnly)]
    [InlineData(BitButtonStyle.TextOverImage)]
    [InlineData(BitButtonStyle.ImageOverText)]
    public void EveryStyleShowsTheBit(BitButtonStyle style)
    {
      BitButton button = new BitButton { ButtonStyle = style, Image = Symbol() };
      Bitmap clear = Ui.Draw(button);
      button.Value = 1;
      Bitmap set = Ui.Draw(button);
      bool differs = false;
      for (int x = 0; x < set.Width; x++)
        for (int y = 0; y < set.Height; y++)
          differs |= set.GetPixel(x, y) != clear.GetPixel(x, y);
      Assert.True(differs);
    }

    [Fact]
    public void SymbolPaintsItsBlackPixelsUntilCleared()
    {
      BitButton button = new BitButton { ButtonStyle = BitButtonStyle.ImageOnly, Value = 1, Image = Symbol() };
      // The 20 by 20 symbol is centred on (40, 40), so it starts at (30, 30).
      Bitmap drawn = Ui.Draw(button);
      Ui.AssertColor(On, drawn.GetPixel(35, 35));
      Assert.NotEqual(On.ToArgb(), drawn.GetPixel(45, 45).ToArgb());

      button.Image = null;
      Assert.NotEqual(On.ToArgb(), Ui.Draw(button).GetPixel(35, 35).ToArgb());
    }

    [Theory]
    [InlineData(GaugeTheme.DarkGrey, DiscreteInputType.Error, 180, 0, 0)]
    [InlineData(GaugeTheme.DarkBlue, DiscreteInputType.Normal, 71, 102, 140)]
    [InlineData(GaugeTheme.DarkBlue, DiscreteInputType.Warning, 200, 160, 0)]
    public void ThemeAndInputTypePickTheColourSet(GaugeTheme theme, DiscreteInputType type, int r, int g, int b)
    {
      BitButton button = new BitButton { Theme = theme, InputType = type, Value = 1 };
      Ui.AssertColor(Color.FromArgb(r, g, b), Indicator(button));
    }

    [Fact]
    public void DoubleClickOffTheButtonsResetsValue()
    {
      BitButton button = new BitButton { Value = 5 };
      int raised = 0;
      button.MouseDoubleClick += (s, e) => raised++;
      Ui.Mouse(button, "OnMouseDoubleClick");
      Assert.Equal(0, button.Value);

      button.Value = 5;
      button.MouseInputEnabled = false;
      Ui.Mouse(button, "OnMouseDoubleClick");
      Assert.Equal(5, button.Value);

      // Over the button (its region is set by a paint) the double-click is ignored.
      button.MouseInputEnabled = true;
      Ui.Draw(button);
      Ui.Mouse(button, "OnMouseMove", MouseButtons.None);
      Ui.Mouse(button, "OnMouseDoubleClick");
      Assert.Equal(5, button.Value);
      Assert.Equal(3, raised);
    }

    [Fact]
    public void ClickFocusesAndFocusIsMarked()
    {
      using (Form form = new Form())
      {
        BitButton button = new BitButton { FocusStyle = FocusStyle.Target };
        int focused = 0;
        button.GotFocus += (s, e) => focused++;
        form.Controls.Add(new Button());
        form.Controls.Add(button);
        form.Show();
        Assert.NotEqual(On.ToArgb(), Ui.Draw(button).GetPixel(0, 0).ToArgb());
        Ui.Mouse(button, "OnMouseClick");
        Assert.True(button.Focused);
        Assert.Equal(1, focused);
        Ui.AssertColor(On, Ui.Draw(button).GetPixel(0, 0));

        button.FocusStyle = FocusStyle.Border;
        Ui.AssertColor(SystemColors.Highlight, Ui.Draw(button).GetPixel(40, 0));
      }
    }
  }
}
