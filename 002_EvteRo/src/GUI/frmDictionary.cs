using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime;
using Microsoft.Win32;
using QuanoRex.PluginService;


namespace EvteRo.GUI
{
    /// <summary>
    /// Pen connection states shown by the dictionary form; the last one is separate from a
    /// disconnected pen.
    /// </summary>
    enum PenStatus
    {
        CONNECTED,
        DISCONNECTED,
        CPENCORE_DISCONNECTED
    }

    internal delegate void ShowMessageBoxDelegate(string text);
    internal delegate void ShowFlashInfoDelegate(string text);
    internal delegate void ScanFailedDelegate();
}
