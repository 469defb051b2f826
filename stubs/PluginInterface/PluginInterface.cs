// Stand-in for the host program's interface assembly, which is not here: only what the plugin
// and the host stand-in use.
using System;
using System.Collections;
using System.Windows.Forms;

namespace PluginInterface
{
  public enum PinCategory
  {
    Single,
    Multiple
  }

  public interface IPin
  {
    string Name { get; }
  }

  public interface IPinData
  {
  }

  public class StringData : IPinData
  {
    private string myValue;

    public StringData(string value)
    {
      myValue = value;
    }

    public override string ToString()
    {
      return myValue;
    }
  }

  public class IntegerData : IPinData
  {
    private int myValue;

    public IntegerData(int value)
    {
      myValue = value;
    }

    public override string ToString()
    {
      return myValue.ToString();
    }
  }

  public interface IPlugin
  {
    string Name { get; }
    string Description { get; }
    string Author { get; }
    string Version { get; }
    IPluginHost Host { get; set; }
    int MyID { get; set; }
    UserControl MainInterface { get; }
    ArrayList InputPins { get; }
    ArrayList OutputPins { get; }
    void Initialize();
    void Dispose();
    void Process(IPin pin, IPinData input);
  }

  public interface IPluginHost
  {
    IPin LoadOrCreatePin(string name, PinCategory category, Type[] dataTypes);
    void SendData(IPin pin, IPinData data, IPlugin sender);
    void SignalCriticalProcessingIsFinished(IPin pin, IPlugin sender);
  }
}
