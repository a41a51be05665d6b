using System;
using System.Drawing;
using Xunit;

namespace EvlaNor.Gauge.Tests
{
  public class SegmentedDisplayUnitTests
  {
    // The middle of each segment with the default sizes, in the unit's segment order: top, upper
    // right, lower right, bottom, lower left, upper left, middle.
    static readonly Point[] Middles = { new Point(14, 3), new Point(25, 14), new Point(25, 36), new Point(14, 47), new Point(3, 36), new Point(3, 14), new Point(14, 25) };

    static Bitmap Draw(SegmentedDisplayUnit unit)
    {
      Bitmap bitmap = new Bitmap(80, 120);
      using (Graphics g = Graphics.FromImage(bitmap))
        unit.DrawTo(g);
      return bitmap;
    }

    [Theory]
    [InlineData('1', "0110000")]
    [InlineData('8', "1111111")]
    public void CharacterLightsItsSegments(char value, string lit)
    {
      SegmentedDisplayUnit unit = new SegmentedDisplayUnit { Value = value, ColorOn = Color.Red, ColorOff = Color.Blue };
      Bitmap drawn = Draw(unit);
      for (int i = 0; i < Middles.Length; i++)
        Ui.AssertColor(lit[i] == '1' ? Color.Red : Color.Blue, drawn.GetPixel(Middles[i].X, Middles[i].Y));
    }

    [Fact]
    public void OtherCharactersThrow()
    {
      Assert.Throws<IndexOutOfRangeException>(() => new SegmentedDisplayUnit { Value = 'x' });
    }

    [Fact]
    public void ItalicIsWiderAndStaysAtStartPos()
    {
      SegmentedDisplayUnit unit = new SegmentedDisplayUnit { Value = '8' };
      int upright = unit.Width;
      unit.Italic = true;
      Assert.True(unit.Width > upright);

      // The upper left segment's middle (3, 14) slants by -1.4 and the unit moves right by 5, so
      // drawn at StartPos (10, 60) it covers x 13.6 to 19.6 on row 74.
      unit.StartPos = new Point(10, 60);
      Ui.AssertColor(unit.ColorOn, Draw(unit).GetPixel(16, 74));
    }

    [Fact]
    public void DecimalPointIsPaintedWhenVisibleAndOn()
    {
      SegmentedDisplayUnit unit = new SegmentedDisplayUnit { Value = ' ', DecimalPointVisible = true };
      // The default point lies at (25, 44), 6 by 6.
      Ui.AssertColor(unit.ColorOff, Draw(unit).GetPixel(28, 47));
      unit.DecimalPointOn = true;
      Ui.AssertColor(unit.ColorOn, Draw(unit).GetPixel(28, 47));
    }
  }
}
