// TEMPORARY (issue 6 only): stands for what issue 5's MainForm will expose; removed once it lands.
using System;
using System.Windows.Forms;
using EvteRo.Components;

namespace EvteRo.GUI
{
    public partial class MainForm
    {
        internal InputBox inputBox = new InputBox();
        internal StatusStrip statusStrip = new StatusStrip();
        internal ToolStripStatusLabel toolStripStatusLabel_Pen = new ToolStripStatusLabel();
        internal NotifyIcon notifyIcon = new NotifyIcon();

        partial void PenStart();
        partial void PenClose();

        internal void TranslateText(string text)
        {
            inputBox.Text = text;
        }

        protected override void OnLoad(EventArgs e)
        {
            Controls.Add(inputBox);
            statusStrip.Items.Add(toolStripStatusLabel_Pen);
            Controls.Add(statusStrip);
            base.OnLoad(e);
            PenStart();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            PenClose();
            base.OnFormClosing(e);
        }
    }
}
