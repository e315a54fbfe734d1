using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EvteRo.Util;

namespace EvteRo.GUI
{
    /// <summary>
    /// Displays basic information about the version of the EvteRo interface.
    /// </summary>
    public partial class AboutBox : Form
    {
        string versionNumber = "";
        string serialNumber = "";
        string WelvaFenVer = "";

        /// <summary>
        /// EvteRo.GUI.AboutBox dialog constructor
        /// </summary>
        /// <param name="inWelvaFenVer">WelvaFen version number</param>
        /// <param name="serial">Serial number</param>
        /// <param name="version">Version number</param>
        public AboutBox(Version inWelvaFenVer, string serial, string version)
        {
            versionNumber = version;
            serialNumber = serial;
            // A null inWelvaFenVer throws here, so callers must always pass a Version.
            WelvaFenVer = inWelvaFenVer.ToString();

            // The controls exist only after InitializeComponent, so SetTexts has to run after it.
            InitializeComponent();
            SetTexts();
        }

        private void SetTexts()
        {
            TextManager tm = TextManager.GetInstance();
            button_Ok.Text = tm.GetText("TXT_BUTTON_OK");
        }

        private void AboutBox_Load(object sender, EventArgs e)
        {
            StringBuilder penLine = new StringBuilder();
            penLine.AppendFormat("C-Pen Serial Number: {0} Pen Software Version: {1}", serialNumber, versionNumber);

            StringBuilder dictionaryLine = new StringBuilder();
            dictionaryLine.AppendFormat("C Dictionary version: {0}", WelvaFenVer);

            string[] lines = aboutDlgTB.Lines;
            lines[0] = dictionaryLine.ToString();
            lines[2] = penLine.ToString();
            // Lines returns a copy, so the array must be assigned back to change the box.
            aboutDlgTB.Lines = lines;
        }
    }
}
