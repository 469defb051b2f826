using System.Windows.Forms;
using PluginInterface;

namespace SamplePlugin
{
  /// <summary>
  /// The plugin's settings panel: a list of its input pins, then its output pins, by name.
  /// </summary>
  public class SamplePluginUI : UserControl
  {
    public SamplePluginUI(SamplePlugin plugin)
    {
      ListBox pinList = new ListBox();
      pinList.Dock = DockStyle.Fill;
      foreach (IPin pin in plugin.InputPins)
      {
        pinList.Items.Add("in: " + pin.Name);
      }
      foreach (IPin pin in plugin.OutputPins)
      {
        pinList.Items.Add("out: " + pin.Name);
      }
      Controls.Add(pinList);
    }
  }
}
