using System;
using System.Windows.Forms;

namespace EvlaNor.Gauge.Example
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.Run(new ExampleForm());
    }
  }
}
