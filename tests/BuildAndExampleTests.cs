using EvlaNor.Gauge.Example;
using EvlaNor.Gauge.InputGauge;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows.Forms;
using Xunit;

namespace EvlaNor.Gauge.Tests
{
  public class BuildAndExampleTests
  {
    [Fact]
    public void LibraryIsBuiltForNet48()
    {
      var assembly = typeof(BitButton).Assembly;
      Assert.Equal("EvlaNor.Gauge", assembly.GetName().Name);
      Assert.Equal(".NETFramework,Version=v4.8", assembly.GetCustomAttributes(typeof(TargetFrameworkAttribute), false).Cast<TargetFrameworkAttribute>().Single().FrameworkName);
    }

    [Fact]
    public void ExampleClickChangesABitAndTheLabel()
    {
      using (ExampleForm form = new ExampleForm())
      {
        Control[] all = form.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Prepend(c)).ToArray();
        BitButton toggle = all.OfType<BitButton>().First();
        Label label = all.OfType<Label>().Single();
        string before = label.Text;
        Ui.Mouse(toggle, "OnMouseClick");
        Assert.Equal(1, toggle.Value);
        Assert.NotEqual(before, label.Text);
      }
    }
  }
}
