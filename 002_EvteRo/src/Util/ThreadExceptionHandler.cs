using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace EvteRo.Util
{
    /// <summary>
    /// Catches exceptions that reach the message loop: the user is told, and the trace gets the
    /// details when debug output is on.
    /// </summary>
    internal class ThreadExceptionHandler
    {
        public void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (AppSettings.GetAppSettings().EnableDebugOutput)
            {
                Trace.WriteLine(e.Exception.ToString(), "ThreadExceptionHandler");
                Trace.Flush();
            }
            MessageBox.Show(e.Exception.Message, TextManager.GetInstance().GetText("TXT_ERR_MSG_CAPTION"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
