using System;
using System.Collections;
using System.Windows.Forms;
using PluginInterface;

namespace SamplePlugin
{
  public class SamplePlugin : IPlugin
  {
    #region Variables
      
    private string myName = "Sample Plugin";
    private string myDescription = "This is a sample plugin";
    private string myAuthor = "Jane Doe";
    private string myVersion = "1.0.0";
    /// <summary>
    /// Stays null until Initialize runs, so MainInterface returns null before then.
    /// </summary>
    private UserControl myMainInterface = null;
    private IPluginHost myHost = null;
    /// <summary>
    /// Holds -1 until the host assigns an ID through MyID.
    /// </summary>
    private int myID = -1;
    private ArrayList inPins = new ArrayList();
    private ArrayList outPins = new ArrayList();
    private IPin sampleInputPin1 = null;
    private IPin sampleInputPin2 = null;
    private IPin sampleOutputPin = null;
    #endregion

    #region Properties

    public string Description
    {
      get { return myDescription; }
    }
    public string Author
    {
      get { return myAuthor; }
    }
    public IPluginHost Host
    {
        get
        {
            return myHost;
        }
        set
        {
            myHost = value;
        }
    }  
      public int MyID
      {
        get
        {
            return myID;
        }
        set
        {
            myID = value;
        }
      }
      public string Name
    {
      get { return myName; }
    }
    public UserControl MainInterface
    {
      get { return myMainInterface; }
    }
    
    public string Version
    {
      get { return myVersion; }
    }

    public ArrayList InputPins
    {
        get { return inPins; }
    }
    public ArrayList OutputPins
    {
        get { return outPins; }
    }

    #endregion
    #region Initialization and clean up

    /// <summary>
    /// Called to let the plugin initialize whatever it needs to
    /// </summary>
    public void Initialize()
    {
        // Initialize the pins
        sampleInputPin1 = Host.LoadOrCreatePin("Input1", PinCategory.Single, new Type[] { typeof(StringData) });
        // Pins are added in declaration order, so InputPins holds Input1 at index 0 and Input2 at
        // index 1.
        inPins.Add(sampleInputPin1);

        // Input1 takes a single StringData connection, while Input2 and Output1 allow multiple
        // IntegerData connections.
        sampleInputPin2 = Host.LoadOrCreatePin("Input2", PinCategory.Multiple, new Type[] { typeof(IntegerData) });
        inPins.Add(sampleInputPin2);

        sampleOutputPin = Host.LoadOrCreatePin("Output1", PinCategory.Multiple, new Type[] { typeof(IntegerData) });
        outPins.Add(sampleOutputPin);

        // The settings panel is built last and receives this plugin, so it can reach the pins
        // created above.
        myMainInterface = new SamplePluginUI(this);
        
    }


    /// <summary>
    /// Called when the plugin is being terminated and is about to be unloaded to let it clean up
    /// </summary>
    public void Dispose()
    {
    }
    #endregion

    /// <summary>
    /// A plugin should process the input data only in this method. No other method should be used to process input data.
    /// </summary>
    /// <param name="input">The input object that contains the input data. It has to be typecasted to a known data type to extract data out of it</param>
    /// <param name="pin">The input pin that caused this process to be called</param>
    public void Process(IPin pin, IPinData input)
    {
        // Inputs are told apart by reference identity against the pins Initialize stored, so
        // Process only works after Initialize has run.
        if (pin == sampleInputPin1)
        {
            if (input != null)
            {
                // Send the output to the output pin
                Host.SendData(sampleOutputPin, new IntegerData(0), this);
                // Signalled only after SendData, so the host hears critical work is done once the
                // result has gone downstream; a null input sends nothing and signals nothing.
                Host.SignalCriticalProcessingIsFinished(sampleInputPin1, this);
                
            }
        }

        // Data on Input2 is accepted and dropped; it never produces output or a completion signal.
        if (pin == sampleInputPin2)
        {
            if (input != null)
            {
            }
        }
    }

  }
}
