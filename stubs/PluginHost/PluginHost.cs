// Stand-in for the host program that loads plugin DLLs: it loads one plugin, feeds its input pins
// from standard input and prints what the plugin sends out.
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using PluginInterface;

namespace PluginHost
{
  /// <summary>
  /// A pin the host holds under its name, with the data types it takes.
  /// </summary>
  public class Pin : IPin
  {
    private string myName;
    public Type[] DataTypes;

    public Pin(string name, Type[] dataTypes)
    {
      myName = name;
      DataTypes = dataTypes;
    }

    public string Name
    {
      get { return myName; }
    }
  }

  public class Program : IPluginHost
  {
    private Hashtable pins = new Hashtable();

    /// <summary>
    /// Loads the plugin DLL named by args[0] and runs standard input through it.
    /// </summary>
    public static int Main(string[] args)
    {
      IPlugin plugin = null;
      foreach (Type type in Assembly.LoadFrom(args[0]).GetExportedTypes())
      {
        if (plugin == null && type.IsClass && typeof(IPlugin).IsAssignableFrom(type))
        {
          plugin = (IPlugin)Activator.CreateInstance(type);
        }
      }
      Console.WriteLine("{0} {1} by {2}: {3}", plugin.Name, plugin.Version, plugin.Author, plugin.Description);
      Program host = new Program();
      plugin.Host = host;
      plugin.MyID = 1;
      plugin.Initialize();

      string line;
      while ((line = Console.ReadLine()) != null)
      {
        if (line == "show")
        {
          Form window = new Form();
          window.Text = plugin.Name;
          plugin.MainInterface.Dock = DockStyle.Fill;
          window.Controls.Add(plugin.MainInterface);
          window.ShowDialog();
          continue;
        }
        string[] parts = line.Split(new char[] { ' ' }, 2);
        Pin pin = (Pin)host.pins[parts[0]];
        IPinData data = null;
        if (parts.Length > 1)
        {
          data = pin.DataTypes[0] == typeof(IntegerData) ? (IPinData)new IntegerData(int.Parse(parts[1])) : new StringData(parts[1]);
        }
        plugin.Process(pin, data);
      }
      plugin.Dispose();
      return 0;
    }

    public IPin LoadOrCreatePin(string name, PinCategory category, Type[] dataTypes)
    {
      if (!pins.ContainsKey(name))
      {
        pins[name] = new Pin(name, dataTypes);
        Console.WriteLine("pin {0} {1} {2}", name, category, dataTypes[0].Name);
      }
      return (IPin)pins[name];
    }

    public void SendData(IPin pin, IPinData data, IPlugin sender)
    {
      Console.WriteLine("{0} <- {1}", pin.Name, data);
    }

    public void SignalCriticalProcessingIsFinished(IPin pin, IPlugin sender)
    {
      Console.WriteLine("{0} finished", pin.Name);
    }
  }
}
