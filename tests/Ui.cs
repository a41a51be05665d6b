using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono wants one control at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvlaNor.Gauge.Tests
{
  /// <summary>
  /// Paints a control to a bitmap and calls its protected mouse handlers, as the window would.
  /// </summary>
  static class Ui
  {
    public static Bitmap Draw(Control control)
    {
      Bitmap bitmap = new Bitmap(control.Width, control.Height);
      control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
      return bitmap;
    }

    public static void Mouse(Control control, string handler, MouseButtons button = MouseButtons.Left, int x = 40, int y = 40)
    {
      typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
        .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
    }

    public static void AssertColor(Color expected, Color actual)
    {
      Assert.Equal(expected.ToArgb(), actual.ToArgb());
    }
  }
}
