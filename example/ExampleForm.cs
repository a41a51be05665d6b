using EvlaNor.Gauge.InputGauge;
using EvlaNor.Gauge.Themes;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNor.Gauge.Example
{
  /// <summary>
  /// One form of BitButtons: every Trigger, several ButtonStyles, both Themes and the Warning and
  /// Error input types; the label shows each button's Value after a click.
  /// </summary>
  public class ExampleForm : Form
  {
    readonly FlowLayoutPanel Panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
    readonly Label Values = new Label { Dock = DockStyle.Bottom, Height = 40 };

    public ExampleForm()
    {
      Text = "EvlaNor.Gauge BitButtons";
      ClientSize = new Size(540, 160);
      BackColor = Color.FromArgb(22, 22, 22);
      Values.ForeColor = Color.White;
      Add(new BitButton { Title = "Toggle 0", Trigger = BitButtonTrigger.Toggle, FocusStyle = FocusStyle.Target });
      Add(new BitButton { Title = "Set 1", Trigger = BitButtonTrigger.PushToSet, BitIndex = 1, ButtonStyle = BitButtonStyle.BottomIndicator, Theme = GaugeTheme.DarkBlue });
      Add(new BitButton { Title = "Clear 1", Trigger = BitButtonTrigger.PushToClear, BitIndex = 1, Value = 3, ButtonStyle = BitButtonStyle.TextOnly, InputType = DiscreteInputType.Warning });
      Add(new BitButton { Trigger = BitButtonTrigger.ExclusiveSet, BitIndex = 2, ButtonStyle = BitButtonStyle.ImageOnly, Image = Symbol(), Theme = GaugeTheme.DarkBlue, InputType = DiscreteInputType.Error });
      Add(new BitButton { Title = "Clear", Trigger = BitButtonTrigger.Clear, Value = 5, ButtonStyle = BitButtonStyle.TextOverImage, Image = Symbol(), InputType = DiscreteInputType.Error });
      Controls.Add(Panel);
      Controls.Add(Values);
      ShowValues();
    }

    void Add(BitButton button)
    {
      button.MouseClick += (sender, e) => ShowValues();
      Panel.Controls.Add(button);
    }

    void ShowValues()
    {
      Values.Text = string.Join("   ", Panel.Controls.OfType<BitButton>().Select(b => b.Trigger + " = " + b.Value));
    }

    /// <summary>
    /// A black arrow on white, drawn in code, as BitButton expects its Image.
    /// </summary>
    static Image Symbol()
    {
      Bitmap bitmap = new Bitmap(24, 24);
      using (Graphics g = Graphics.FromImage(bitmap))
      {
        g.Clear(Color.White);
        g.FillPolygon(Brushes.Black, new[] { new Point(12, 2), new Point(22, 14), new Point(16, 14), new Point(16, 22), new Point(8, 22), new Point(8, 14), new Point(2, 14) });
      }
      return bitmap;
    }
  }
}
