/*
 * Shows a dialog of earlier lookups: a combo box of history entries, and a read-only grid of word
 * and translation pairs for the chosen entry. The owner passes the history and a mode to the
 * constructor. Load fills the combo box and selects the first entry, and SelectedIndexChanged then
 * fills the grid. Selecting a grid row stores its word and translation and enables OK. After the
 * dialog closes with OK, the owner reads them through GetSelectedWord and
 * GetSelectedTranslationStr.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using EvteRo.Util;

namespace EvteRo.GUI
{
    public partial class FlashCardTranslationHistoryDlg : Form
    {
        private IList<TranslationHistoryItem> historyList;
        /// <summary>
        /// These hold the last selected grid row and stay null until a row is selected.
        /// </summary>
        private string currentWord;
        private string currentTranslationStr;

        /// <summary>
        /// MODE_NODROPDOWN disables the combo box, so only the first entry, selected on load, can
        /// be shown; MODE_NORMAL lets the user pick any entry.
        /// </summary>
        private int mode = MODE_NORMAL;
        public static int MODE_NODROPDOWN = 1;
        public static int MODE_NORMAL = 0;
        public FlashCardTranslationHistoryDlg(int inMode, IList<TranslationHistoryItem> inList)
        {
            InitializeComponent();
            SetTexts();

            this.historyList = inList;
            this.mode = inMode;

            // SetTexts has already set the normal caption; this mode replaces it with the lookup
            // caption.
            if (this.mode == MODE_NODROPDOWN)
            {
                this.comboBox_WordHistory.Enabled = false;
                this.comboBox_WordHistory.DropDownStyle = ComboBoxStyle.Simple;
                this.comboBox_WordHistory.BackColor = SystemColors.Window;
                this.Text = TextManager.GetInstance().GetText("TXT_FCADM_DLG_TRANSLATIONHIST_CAPTION_LOOKUP");
            }
        }

        private void SetTexts()
        {
            TextManager tm = TextManager.GetInstance();
            this.Text = tm.GetText("TXT_FCADM_DLG_TRANSLATIONHIST_CAPTION");
            this.label_Word.Text = tm.GetText("TXT_FCADM_DLG_TRANSLATIONHIST_LBL_WORD");
            this.Translation.HeaderText = tm.GetText("TXT_FCADM_DLG_TRANSLATIONHIST_HEADER_TRANSLATION");
            this.Word.HeaderText = tm.GetText("TXT_FCADM_DLG_TRANSLATIONHIST_HEADER_WORD");
            this.button_OK.Text = tm.GetText("TXT_BUTTON_OK");
            this.button_Cancel.Text = tm.GetText("TXT_BUTTON_CANCEL");
        }

        public string GetSelectedWord()
        {
            return currentWord;
        }

        public string GetSelectedTranslationStr()
        {
            return currentTranslationStr;
        }

        /// <summary>
        /// Setting DialogResult closes a dialog shown with ShowDialog and returns that result to
        /// the caller.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Rebuilds the grid from scratch for the chosen entry; a null selection or a null list
        /// leaves the grid empty.
        /// </summary>
        private void comboBox_WordHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataGridView_Translations.Rows.Clear();
            LocalTranslationHistoryItem item = 
                (LocalTranslationHistoryItem)this.comboBox_WordHistory.SelectedItem;
            if (null != item && null != item.TranslationList)
            {
                // Only plain translations have rows; RTF Translation2 results are left out.
                foreach (EvteRo.Dictionaries.Translation translation in System.Linq.Enumerable.OfType<EvteRo.Dictionaries.Translation>(item.TranslationList))
                {
                    if (null != translation.Translations &&
                        translation.Translations.Count > 0)
                    {
                        // Each plain translation adds one row per translation string, all sharing
                        // the same cleaned word, so a word with three translations gives three
                        // rows.
                        string tword = FormatTranslationStr(translation.Word);
                        foreach (string tstr in translation.Translations)
                        {
                            dataGridView_Translations.Rows.Add(tword, FormatTranslationStr(tstr));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cuts the text at the first '&lt;': "house &lt;n&gt;" becomes "house " and "&lt;x&gt;"
        /// becomes an empty string. Null, and text without '&lt;', come back unchanged.
        /// </summary>
        private string FormatTranslationStr(string inStr)
        {
            string retVal = inStr;

            if (null != inStr && inStr.Contains("<"))
            {
                int beg = inStr.IndexOf('<');
                retVal = inStr.Substring(0, beg);
            }

            return retVal;
        }

        private void FlashCardTranslationHistoryDlg_Load(object sender, EventArgs e)
        {
            if (null != this.historyList)
            {
                foreach (TranslationHistoryItem item in this.historyList)
                {
                    LocalTranslationHistoryItem hitem = new LocalTranslationHistoryItem(item);

                    // In lookup mode every entry is listed, even one without translations; in
                    // normal mode only entries with a non-empty translation list are offered.
                    if (this.mode == MODE_NODROPDOWN)
                    {
                        this.comboBox_WordHistory.Items.Add(hitem);
                    }
                    else
                    {
                        if (null != item.TranslationList &&
                            item.TranslationList.Count > 0)
                        {
                            this.comboBox_WordHistory.Items.Add(hitem);
                        }
                    }

                }

                // Selecting index 0 raises SelectedIndexChanged, which fills the grid. With no
                // entries the grid stays empty and OK stays disabled, as set in the designer.
                if (this.comboBox_WordHistory.Items.Count > 0)
                {
                    this.comboBox_WordHistory.SelectedIndex = 0;
                }
            }
        }

        private void dataGridView_Translations_SelectionChanged(object sender, EventArgs e)
        {
            // OK is enabled only while a row is selected, so when the dialog closes with OK the
            // getters hold a selected row's values.
            if (this.dataGridView_Translations.SelectedRows.Count > 0)
            {
                this.button_OK.Enabled = true;
                DataGridViewRow row = this.dataGridView_Translations.SelectedRows[0];
                // Cells are looked up by column name, so renaming the Word or Translation columns
                // in the designer breaks these lines.
                this.currentWord = (string)row.Cells["Word"].Value;
                this.currentTranslationStr = (string)row.Cells["Translation"].Value;
            }
            else
            {
                this.button_OK.Enabled = false;
            }
        }

        /// <summary>
        /// Wraps a history item so the combo box shows its Word through ToString; it carries over
        /// the Word and TranslationList the grid reads.
        /// </summary>
        private class LocalTranslationHistoryItem : TranslationHistoryItem
        {
            public LocalTranslationHistoryItem(TranslationHistoryItem item) : base()
            {
                this.Word = item.Word;
                this.TranslationList = item.TranslationList;
            }
            public override string ToString()
            {
                return this.Word;
            }
        }
    }
}
