using System.Windows.Forms;

namespace EvteRo.Util
{
    /// <summary>
    /// A message box with the program's caption.
    /// </summary>
    internal static class QuanoRexMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text, TextManager.GetInstance().GetText("TXT_ERR_MSG_CAPTION"));
        }
    }
}
