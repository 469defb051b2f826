using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
  public class PluginTests
  {
    private const string Loaded = "Sample Plugin 1.0.0 by Jane Doe: This is a sample plugin\n"
      + "pin Input1 Single StringData\npin Input2 Multiple IntegerData\npin Output1 Multiple IntegerData\n";

    /// <summary>
    /// Runs the host stand-in on the plugin with this input; returns what it prints.
    /// </summary>
    private static string Run(string input)
    {
      StringWriter output = new StringWriter();
      // The expected strings use bare \n, so WriteLine must not emit the platform's \r\n.
      output.NewLine = "\n";
      // Main reads until ReadLine returns null, so empty input ends the loop at once, leaving only
      // the loading output.
      Console.SetIn(new StringReader(input));
      Console.SetOut(output);
      Assert.Equal(0, PluginHost.Program.Main(new string[] { typeof(SamplePlugin.SamplePlugin).Assembly.Location }));
      return output.ToString();
    }

    [Fact]
    public void PanelListsPinsAfterInitialize()
    {
      SamplePlugin.SamplePlugin plugin = new SamplePlugin.SamplePlugin();
      plugin.Host = new PluginHost.Program();
      // MainInterface is null until Initialize builds the panel from the registered pins.
      Assert.Null(plugin.MainInterface);
      plugin.Initialize();
      ListBox pinList = (ListBox)Assert.IsType<SamplePlugin.SamplePluginUI>(plugin.MainInterface).Controls[0];
      Assert.Equal(new object[] { "in: Input1", "in: Input2", "out: Output1" }, pinList.Items.Cast<object>());
    }

    [Fact]
    public void LoadingPrintsHeaderAndPins()
    {
      Assert.Equal(Loaded, Run(""));
    }

    [Fact]
    public void ValueOnInput1SendsZeroThenFinishes()
    {
      // "Input1 hello" arrives as StringData, while a bare "Input1" gives null data; between them
      // these two lines yield exactly one send and one finish.
      Assert.Equal(Loaded + "Output1 <- 0\nInput1 finished\n", Run("Input1 hello\nInput1\n"));
    }

    [Fact]
    public void ValueOnInput2PrintsNothing()
    {
      // Input2's first data type is IntegerData, so the host parses "5" into IntegerData before
      // calling Process.
      Assert.Equal(Loaded, Run("Input2 5\n"));
    }
  }
}
