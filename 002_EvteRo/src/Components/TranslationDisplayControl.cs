/*
 * A Windows Forms control that shows a word in a one-line, read-only rich text box above its
 * translation in a second read-only box, and sizes itself to fit the text. Both texts go through
 * SetTextInLabel or SetTextInControl, which put placeholder tokens into plain text, read back the
 * RTF, and swap those tokens and tag pairs such as <gend> or <gloss> for RTF bold and italic
 * codes. Setting OriginalWord, Translation or FontSize redraws the affected box and then calls
 * SetHeight. A double-click in either box, or the context menu item after a right-click, raises
 * TranslateClickEvent. The field activeComponent carries the right-clicked box from MouseDown to
 * the menu click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteRo.Util;
using EvteRo.Properties;

namespace EvteRo.Components
{
    public class TranslationDisplayControl : UserControl
    {		
        // Public events, delegates & event handlers
        
        public delegate void TranslateClickEventHandler(string selectedText);
        public event TranslateClickEventHandler TranslateClickEvent; 
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_origWord;
        private System.Windows.Forms.RichTextBox richTextBox_translation;
        private System.Windows.Forms.RichTextBox richTextBox_Word;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTranslate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTranslate;
        /// <summary>
        /// Set by a right-click in either box to the box clicked, and read and cleared by
        /// toolStripMenuItemTranslate_Click; null means no menu click is pending.
        /// </summary>
        private object activeComponent;
        private string p_orig_word;
        private string p_translation;

		private float p_fontSize = 10.0f;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {            
			this.components = new System.ComponentModel.Container();
            this.panel_origWord = new System.Windows.Forms.Panel();
            this.richTextBox_Word = new System.Windows.Forms.RichTextBox();
            this.richTextBox_translation = new System.Windows.Forms.RichTextBox();
            this.contextMenuStripTranslate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemTranslate = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_origWord.SuspendLayout();
            this.contextMenuStripTranslate.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_origWord
            // 
            this.panel_origWord.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_origWord.Controls.Add(this.richTextBox_Word);
            this.panel_origWord.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_origWord.Location = new System.Drawing.Point(0, 0);
            this.panel_origWord.Name = "panel_origWord";
            this.panel_origWord.Size = new System.Drawing.Size(523, 20);
            this.panel_origWord.TabIndex = 0;
            this.panel_origWord.TabStop = true;
            this.panel_origWord.MouseClick += new MouseEventHandler(this.panel_origWord_MouseClick);
            this.panel_origWord.Enter += new EventHandler(this.panel_origWord_Enter);
            // 
            // richTextBox_Word
            // 
            this.richTextBox_Word.BackColor = System.Drawing.Color.LightCyan;
            this.richTextBox_Word.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_Word.Dock = DockStyle.Fill;
            this.richTextBox_Word.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_Word.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_Word.Multiline = false;
            this.richTextBox_Word.Name = "richTextBox_Word";
            this.richTextBox_Word.ReadOnly = true;
            this.richTextBox_Word.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox_Word.Size = new System.Drawing.Size(523, 20);
            this.richTextBox_Word.TabIndex = 2;
            this.richTextBox_Word.Text = Resources.NO_TEXT;
            this.richTextBox_Word.WordWrap = false;
            this.richTextBox_Word.KeyDown += new KeyEventHandler(this.richTextBox_Word_KeyDown);
            this.richTextBox_Word.MouseDoubleClick += new MouseEventHandler(this.richTextBox_Word_MouseDoubleClick);
            this.richTextBox_Word.MouseDown += new MouseEventHandler(this.richTextBox_Word_MouseDown);
            this.richTextBox_Word.KeyPress += new KeyPressEventHandler(this.richTextBox_Word_KeyPress);
            // 
            // richTextBox_translation
            // 
            this.richTextBox_translation.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox_translation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_translation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_translation.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.richTextBox_translation.Location = new Point(0, 20);
            this.richTextBox_translation.Name = "richTextBox_translation";
            this.richTextBox_translation.ReadOnly = true;
            this.richTextBox_translation.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox_translation.Size = new System.Drawing.Size(523, 130);
            this.richTextBox_translation.TabIndex = 1;
            this.richTextBox_translation.Text = Resources.NO_TEXT;
            this.richTextBox_translation.KeyDown += new KeyEventHandler(this.richTextBox_translation_KeyDown);
            this.richTextBox_translation.VScroll += new EventHandler(this.richTextBox_translation_VScroll);
            this.richTextBox_translation.MouseDoubleClick += new MouseEventHandler(this.richTextBox_translation_MouseDoubleClick);
            this.richTextBox_translation.Enter += new EventHandler(this.richTextBox_translation_Enter);
            this.richTextBox_translation.MouseDown += new MouseEventHandler(this.richTextBox_translation_MouseDown);
            this.richTextBox_translation.KeyPress += new KeyPressEventHandler(this.richTextBox_translation_KeyPress);
            // 
            // contextMenuStripTranslate
            // 
            this.contextMenuStripTranslate.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemTranslate});
            this.contextMenuStripTranslate.Name = "contextMenuStripTranslate";
            this.contextMenuStripTranslate.Size = new Size(143, 26);
            // 
            // toolStripMenuItemTranslate
            // 
            this.toolStripMenuItemTranslate.Name = "toolStripMenuItemTranslate";
            this.toolStripMenuItemTranslate.Size = new Size(142, 22);
            this.toolStripMenuItemTranslate.Text = "---Translate";
            this.toolStripMenuItemTranslate.Click += new EventHandler(this.toolStripMenuItemTranslate_Click);

            // 
            // TranslationDisplayControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.richTextBox_translation);
            this.Controls.Add(this.panel_origWord);
            this.MinimumSize = new Size(200, 40);
            this.Name = "TranslationDisplayControl";
            this.Size = new Size(523, 150);
            this.Resize += new EventHandler(this.TranslationDisplayControl_Resize);
            this.panel_origWord.ResumeLayout(false);
            this.contextMenuStripTranslate.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Leaves Resources.NO_TEXT in both boxes and does not call SetHeight, so the control keeps
        /// its designer size of 523 by 150 until texts are set.
        /// </summary>
        public TranslationDisplayControl(float inFontSize)
        {
            InitializeComponent();
            richTextBox_translation.ContentsResized += new ContentsResizedEventHandler(richTextBox_translation_ContentResize);
            ReplaceFonts(inFontSize);
            p_fontSize = inFontSize;
        }

        public TranslationDisplayControl(string inWord, string inTranslation, float inFontSize)
        {
            InitializeComponent();
            richTextBox_translation.ContentsResized += new ContentsResizedEventHandler(richTextBox_translation_ContentResize);
            ReplaceFonts(inFontSize);
            p_fontSize = inFontSize;
            p_orig_word = inWord;
            p_translation = inTranslation;
            SetTextInLabel(p_orig_word);
            SetTextInControl(p_translation);
            // Runs after both texts are in place, so the line count it measures is for the final
            // translation.
            this.SetHeight();
        }

        public void SetTexts(string inWord, string inTranslation)
        {
            p_orig_word = inWord;
            p_translation = inTranslation;
            SetTextInLabel(p_orig_word);
            SetTextInControl(p_translation);
            this.SetHeight();
        }

        public string OriginalWord
        {
            get { return p_orig_word; }
            set
            {
                p_orig_word = value;
                UpdateOrigWord();
            }
        }

        public string Translation
        {
            get { return p_translation; }
            set
            {
                p_translation = value;
                UpdateTranslationText();
            }
        }


        public float FontSize
        {
            get { return p_fontSize; }
            set
            {
                p_fontSize = value;
                UpdateFontSizeInControl();
            }
        }

        private void UpdateOrigWord()
        {
            SetTextInLabel(p_orig_word);
            this.SetHeight();
        }

        private void UpdateTranslationText()
        {
            this.SetTextInControl(p_translation);
            this.SetHeight();
        }

        private void UpdateFontSizeInControl()
        {
            ReplaceFonts(this.FontSize);
            this.SetHeight();
        }

        /// <summary>
        /// Gives both text boxes a new font of this size in their own families, and disposes the
        /// fonts they had.
        /// </summary>
        private void ReplaceFonts(float inFontSize)
        {
            // Both old fonts are read before assignment so they can be disposed once the boxes
            // hold the new ones; the new fonts keep only the family and size, with regular style
            // and point units.
            Font oldWordFont = richTextBox_Word.Font, oldTranslationFont = richTextBox_translation.Font;
            this.richTextBox_Word.Font = new Font(oldWordFont.FontFamily, inFontSize);
            this.richTextBox_translation.Font = new Font(oldTranslationFont.FontFamily, inFontSize);
            oldWordFont.Dispose();
            oldTranslationFont.Dispose();
        }

        /// <summary>
        /// The word panel takes one font height plus one pixel, and the translation box takes one
        /// font height plus one pixel per line. The line count is the index of the line holding the
        /// last character, plus one. Example: font height 16 and three lines give a panel of 17 and
        /// a box of 16*3+3 = 51, so the control becomes 68 high.
        /// </summary>
        public void SetHeight()
        {
            int height = richTextBox_Word.Font.Height;
            panel_origWord.Height = height + 1;
            int tlength = richTextBox_translation.Text.Length;
            int lines = richTextBox_translation.GetLineFromCharIndex(tlength - 1) + 1;
            int th = (richTextBox_translation.Font.Height * lines) + lines;
            richTextBox_translation.Height = th;
            this.Height = panel_origWord.Height + th;
        }
        /// <summary>
        /// After SetHeight this is the panel height plus the translation box height.
        /// </summary>
        public int GetCurrentHeight()
        {
            return this.Height;
        }

        private void panel_origWord_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void panel_origWord_Enter(object sender, EventArgs e)
        {
         
        }

        private void richTextBox_translation_Enter(object sender, EventArgs e)
        {
        }

        private void richTextBox_translation_ContentResize(object sender, ContentsResizedEventArgs e)
        {
            
        }

        private void TranslationDisplayControl_Resize(object sender, EventArgs e)
        {
            
        }

      
    
        /// <summary>
        /// Setting Text and reading Rtf back makes the box produce escaped RTF. The $-and-letter
        /// tokens and the angle-bracket tags pass through unchanged, so they can still be found and
        /// replaced. The start token becomes a three-space indent, and each Environment.NewLine
        /// becomes \par plus a three-space indent, so every paragraph starts indented. Example:
        /// "a&lt;gloss&gt;b&lt;/gloss&gt;" becomes "   a \i b \i0", with "b" in italics.
        /// </summary>
        private void SetTextInControl(string str)
        {
            string str1 = "$$$TAB$$$" + str;
            str1 = str1.Replace(Environment.NewLine, "$$$NL$$$");            
            richTextBox_translation.Text = str1;
            string rtf = richTextBox_translation.Rtf;
            rtf = rtf.Replace("$$$TAB$$$", "   ");
            rtf = rtf.Replace("$$$NL$$$", @"\par" + Environment.NewLine + "   ");
            rtf = rtf.Replace("<gend>", @" \b ");
            rtf = rtf.Replace("</gend>", @" \b0");
            rtf = rtf.Replace("<gloss>", @" \i ");
            rtf = rtf.Replace("</gloss>", @" \i0");
            rtf = rtf.Replace("<dial>", @" \i ");
            rtf = rtf.Replace("</dial>", @" \i0");
            rtf = rtf.Replace("<pofs>", @" \i ");
            rtf = rtf.Replace("</pofs>", @" \i0");
            richTextBox_translation.Rtf = rtf;
        }

        /// <summary>
        /// Works like SetTextInControl, but the start token becomes an RTF bullet and line breaks
        /// are not converted, since this box is single-line.
        /// </summary>
        private void SetTextInLabel(string str)
        {
            richTextBox_Word.Text = "$$$BULLET$$$" + str;
            string rtf = richTextBox_Word.Rtf;
            rtf = rtf.Replace("$$$BULLET$$$", @"\bullet ");
            rtf = rtf.Replace("<gend>", @" \b ");
            rtf = rtf.Replace("</gend>", @" \b0");
            rtf = rtf.Replace("<gloss>", @" \i ");
            rtf = rtf.Replace("</gloss>", @" \i0");
            rtf = rtf.Replace("<dial>", @" \i ");
            rtf = rtf.Replace("</dial>", @" \i0");
            rtf = rtf.Replace("<pofs>", @" \i ");
            rtf = rtf.Replace("</pofs>", @" \i0");
            richTextBox_Word.Rtf = rtf;
        }

        private void richTextBox_translation_VScroll(object sender, EventArgs e)
        {
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
        }

        private void richTextBox_translation_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        private void richTextBox_Word_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Up and Down send Shift+Tab and Tab, which move focus to the previous or next control in
        /// tab order, so arrow keys step between stacked controls instead of moving the caret;
        /// Handled stops the box's own handling of the key.
        /// </summary>
        private void richTextBox_translation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{TAB}");
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same arrow-key focus stepping as the translation box.
        /// </summary>
        private void richTextBox_Word_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{TAB}");
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        /// <summary>
        /// This method hides the base Dispose, so only calls made through a
        /// TranslationDisplayControl reference reach it; calls through IDisposable or Component go
        /// to the base method. It clears and disposes the child boxes and the panel, then
        /// Dispose(true) disposes the container that owns the context menu.
        /// </summary>
        public void Dispose()
        {
            activeComponent = null;
            richTextBox_translation.Clear();
            richTextBox_translation.Dispose();
            richTextBox_Word.Clear();
            richTextBox_Word.Dispose();
            panel_origWord.Dispose();
            this.Dispose(true);
        }

        /// <summary>
        /// Raises the event with the current selection as it is, untrimmed and possibly empty.
        /// </summary>
        private void richTextBox_translation_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (TranslateClickEvent!=null)
            {
                TranslateClickEvent(richTextBox_translation.SelectedText);
            }
        }

        /// <summary>
        /// The menu label is fetched from TextManager on each right-click, and the menu opens at
        /// the click point inside this box.
        /// </summary>
        private void richTextBox_translation_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.toolStripMenuItemTranslate.Text =TextManager.GetInstance().GetText("TXT_TRANSLATE_MNU_TRANSLATE");
                this.contextMenuStripTranslate.Show(richTextBox_translation, e.Location);
                this.activeComponent = sender;
            }
        }

        private void richTextBox_Word_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (TranslateClickEvent != null)
            {
                TranslateClickEvent(richTextBox_Word.SelectedText);
            }
        }

        private void richTextBox_Word_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.toolStripMenuItemTranslate.Text = TextManager.GetInstance().GetText("TXT_TRANSLATE_MNU_TRANSLATE");
                this.contextMenuStripTranslate.Show(this.richTextBox_Word, e.Location);
                this.activeComponent = sender;
            }            
        }

        /// <summary>
        /// Takes the selection if there is one, otherwise the box's whole text. For the word box,
        /// the trimmed text starts with the bullet inserted by SetTextInLabel, which Substring(1)
        /// removes. Example: the word "house" shows as "•house", and this yields "house". Line
        /// breaks become spaces, so translation text "   a\n   b" gives "a b" after trimming.
        /// </summary>
        private void toolStripMenuItemTranslate_Click(object sender, EventArgs e)
        {
            if (TranslateClickEvent != null && this.activeComponent != null)
            {
                string s = ((RichTextBox)activeComponent).SelectedText;
                if (s == "" ||  s == null)
                {
                    if (((RichTextBox)activeComponent).Text.Length > 0)
                    {                        
                        if (this.activeComponent == richTextBox_Word && richTextBox_Word.Text.Length >1)
                        {
                            s = ((RichTextBox)activeComponent).Text.Trim().Substring(1);
                        }
                        else
                        {
                            s = ((RichTextBox)activeComponent).Text.Trim();   
                        }
                        
                    }
                }
                else
                {
                    s = s.Trim();
                }
                s = s.Replace("\n   ", " ");
                s = s.Replace("\n", " ");
                s = s.Replace(Environment.NewLine, " ");
                TranslateClickEvent(s);
            }
            // Cleared in every case, so a later menu click does nothing until another right-click
            // sets it again.
            this.activeComponent = null;
        }


    }
}
