/*
 * Shows one Translation2 object as a vertical stack: a single-line rich text box with the word,
 * then a panel holding one rich text box per translation item, preceded by caption boxes and
 * picture thumbnails for that item's images. SetTranslation2Object and the FontSize setter both
 * rebuild the stack through UpdateTranslationsInControl, which wraps each RTF fragment in a common
 * header with AddTranslationRtfTextToCtrl and then sizes every child and the control itself
 * through SetHeight. Mouse wheel turns over the boxes are passed on as WM_VSCROLL messages to the
 * containing panel given to the constructor. A right click records the box in activeComponent and
 * opens a context menu whose items copy text, raise Translate2TranslateEvent, or raise
 * Translate2StrDirectTranslateEvent with a chosen dictionary; double clicks raise
 * Translate2TranslateEvent with the selection. Hovering over or clicking a thumbnail opens a modal
 * preview, guarded by a short timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using EvteRo.Dictionaries;
using EvteRo.Util;
using EvteRo.Properties;
using System.Runtime.InteropServices;

namespace EvteRo.Components
{
    public class Translation2DisplayControl : UserControl
    {
        /// <summary>
        /// Panel that holds a single zoomed thumbnail docked to its left edge and re-raises the
        /// inner picture box's hover and click events as its own, so handlers receive this panel,
        /// with its caption, as the sender.
        /// </summary>
        internal class LocalPictureBox : Panel
        {
            public event MouseEventHandler LocalMouseClick;

            public event EventHandler LocalMouseHover;

            private PictureBox p_pictBox = new PictureBox();

            /// <summary>
            /// Height every thumbnail is given in AddImage; the outer control keeps its own copy of
            /// the same value for sizing.
            /// </summary>
            private int thumbImgHeight = 100;

            /// <summary>
            /// Caption RTF handed to the preview dialog; it is not displayed inside this panel.
            /// </summary>
            public string ImageRtfCaption;

            /// <summary>
            /// Setting goes through AddImage, so assigning null also resets the heights.
            /// </summary>
            public Image Image
            {
                get
                {
                    return p_pictBox.Image;
                }
                set
                {
                    AddImage(value);
                }
            }

            public LocalPictureBox()
                : base()
            {
                // Zoom keeps the image's aspect inside the box; the panel itself docks to the top
                // of its parent so thumbnails stack vertically.
                this.p_pictBox.SizeMode = PictureBoxSizeMode.Zoom;
                this.p_pictBox.Dock = DockStyle.Left;
                this.Controls.Add(p_pictBox);
                this.p_pictBox.MouseClick += new MouseEventHandler(this.p_pictBox_MouseClick);
                this.p_pictBox.MouseHover += new EventHandler(this.p_pictBox_MouseHover);
                this.Dock = DockStyle.Top;
            }

            private void p_pictBox_MouseHover(object sender, EventArgs e)
            {
                // Control.Invoke runs the handler on the thread that owns this control's handle
                // and passes this panel, not the inner picture box, as sender; ShowImageDlg only
                // reacts to a LocalPictureBox sender.
                this.Invoke(this.LocalMouseHover, new Object[] { this, e});
            }

            private void p_pictBox_MouseClick(object sender, MouseEventArgs e)
            {
                // Same rerouting for clicks, so a click also reaches ShowImageDlg with this panel
                // as sender.
                this.Invoke(this.LocalMouseClick, new Object[] { this, e});
            }

            /// <summary>
            /// Only the height is fixed here, from thumbImgHeight; the width is left as it is and
            /// set later by SetTranslationPanelHeight from the image's aspect.
            /// </summary>
            public void AddImage(Image img)
            {
                this.p_pictBox.Image = img;
                this.p_pictBox.Size = new Size(p_pictBox.Size.Width, this.thumbImgHeight);
                this.Size = new Size(p_pictBox.Size.Width, this.thumbImgHeight);
                this.p_pictBox.Dock = DockStyle.Left;

            }

            /// <summary>
            /// Adds, rather than replaces, the handlers; each call subscribes them once more.
            /// </summary>
            public void SetMouseHandlers(EventHandler inMouseHover, MouseEventHandler inMouseClick)
            {
                this.LocalMouseClick += inMouseClick;
                this.LocalMouseHover += inMouseHover;
            }

            protected override void Dispose(bool disposing)
            {
                // The image was opened from its file for this thumbnail alone; disposing it
                // closes that file.
                if (disposing && p_pictBox.Image != null)
                {
                    p_pictBox.Image.Dispose();
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Win32 scroll message and its line-up and line-down codes, sent to the containing panel
        /// by HandleMouseWheel.
        /// </summary>
        private const int WM_VSCROLL = 0x115; // 277
        private const int SB_LINEUP = 0x0;
        private const int SB_LINEDOWN = 0x1;

        /// <summary>
        /// The three wheel handlers share HandleMouseWheel; the word box is hooked in the
        /// constructor, the translation and caption boxes when they are created.
        /// </summary>
        private void richTextBox_RtfTranslation_MouseWheel(object sender, MouseEventArgs e)
        {
            this.HandleMouseWheel(sender, e);
        }

        private void richTextBox_RtfWord_MouseWheel(object sender, MouseEventArgs e)
        {
            this.HandleMouseWheel(sender, e);
        }

        private void richTextBox_imgText_MouseWheel(object sender, MouseEventArgs e)
        {
            this.HandleMouseWheel(sender, e);
        }

        /// <summary>
        /// Turns a wheel turn into a count of single-line scroll messages for the containing panel,
        /// so the whole stack scrolls with the wheel.
        /// </summary>
        private void HandleMouseWheel(object sender, MouseEventArgs e)
        {
            // The Delta is scaled by the user's lines-per-notch setting before the division. With
            // the usual 120 per notch and 3 lines, one notch up (Delta 120) gives 3, and two
            // notches down (Delta -240) gives -6. A Delta smaller than one notch, such as 60,
            // gives its share of the lines, here 1.
            int numScroll = e.Delta * SystemInformation.MouseWheelScrollLines / SystemInformation.MouseWheelScrollDelta;
            // Positive counts scroll up, negative ones down, and zero sends nothing: a Delta of 20
            // gives 20 × 3 / 120 = 0.
            if (numScroll > 0)
            {
                for (int i = 0; i < numScroll; i++)
                {
                    // SendMessage is synchronous, so each line is scrolled before the next message
                    // goes out.
                    SendMessage(_containingPanel.Handle, WM_VSCROLL, (UIntPtr)SB_LINEUP, (IntPtr)0);
                }
            }
            else if (numScroll < 0)
            {
                numScroll = Math.Abs(numScroll);
                for (int i = 0; i < numScroll; i++)
                {
                    SendMessage(_containingPanel.Handle, WM_VSCROLL, (UIntPtr)SB_LINEDOWN, (IntPtr)0);
                }
            }
        }

        /// <summary>
        /// Plain user32 SendMessage, used only for the scroll messages in HandleMouseWheel.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, UIntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Raised with the text to look up next; subscribers are stored in the private event behind
        /// the public accessors.
        /// </summary>
        public delegate void Translate2TranslateEventHandler(String selectedText);
        private event Translate2TranslateEventHandler translate2TranslateHandler;
        public event Translate2TranslateEventHandler Translate2TranslateEvent
        {
            add
            {
                this.translate2TranslateHandler += value;
            }
            remove
            {
                this.translate2TranslateHandler -= value;
            }
        }

        /// <summary>
        /// Like Translate2TranslateEvent, but also carries the dictionary picked from the lookup
        /// submenu.
        /// </summary>
        public delegate void Translate2TranslateStrDirectEventHandler(EvteRoObj dictObj, String selectedText);
        private event Translate2TranslateStrDirectEventHandler translate2StrDirectHandler;
        public event Translate2TranslateStrDirectEventHandler Translate2StrDirectTranslateEvent
        {
            add
            {
                this.translate2StrDirectHandler += value;
            }
            remove
            {
                this.translate2StrDirectHandler -= value;
            }
        }

        /// <summary>
        /// Submenu entry labelled with a dictionary's name that carries that dictionary, so the
        /// shared click handler can tell which one was chosen.
        /// </summary>
        internal class LocalToolStripMenuItem : ToolStripMenuItem
        {
            public EvteRoObj dictionaryObj;

            public LocalToolStripMenuItem(EvteRoObj inDictionaryObj, EventHandler inEventHandler)
                : base(inDictionaryObj.GetName(),null,inEventHandler)
            {
                this.dictionaryObj = inDictionaryObj;

            }
        }

        // used to send the click to the currently selected item
        private Object activeComponent = null;

        /// <summary>
        /// Scroll target for HandleMouseWheel, supplied to the constructor.
        /// </summary>
        private Panel _containingPanel = null;
        // the translation2 object being displayed.
        private Translation2 p_translation2_obj = null;
        // the currently used height of the component
        private int p_componentHeight = 0;

        // the height used for the image thumbnails
        private int thumbImgHeight = 100;

        //the current font size.
        private float p_fontSize = 10f;
        // the currently used font size
        public float FontSize
        {
            get
            {
                return p_fontSize;
            }
            set
            {
                // Every set rebuilds the whole display, as the size is written into each RTF
                // header and all heights derive from it.
                p_fontSize = value;
                UpdateFontSizeInControl();
            }
        }

        public Translation2DisplayControl(float inFontSize, Panel inContainingPanel)
        {
            // FontSize is set before _containingPanel; its setter already runs
            // UpdateTranslationsInControl, which with no translation object only sizes the empty
            // control.
            InitializeComponent();
            this.FontSize = inFontSize;
            this._containingPanel = inContainingPanel;
            
            // have to use this event in order to pass the mouse wheel scrolling on to the containing panel
            this.richTextBox_RtfWord.MouseWheel += new MouseEventHandler(richTextBox_RtfWord_MouseWheel);
            
        }

        
        /// <summary>
        /// Disposes the old children and forgets the old object before drawing the new one; null
        /// leaves the control with an empty translation panel.
        /// </summary>
        public void SetTranslation2Object(Translation2 inTranslation2)
        {
            // Clear the object first
            ClearObject();
            // set the translation 2 object
            p_translation2_obj = inTranslation2;

            UpdateTranslationsInControl();
        }

        /// <summary>
        /// This will actually set the control values for the translation..
        /// </summary>
        protected void UpdateTranslationsInControl()
        {
            // suspend the layout logic.
            // I think that this will avoid ridiculous amounts of flicker with the UI.
            this.SuspendLayout();

            if (p_translation2_obj != null)
            {
                // The word box is refilled in place; it is a fixed child of this control and is
                // not recreated.
                this.richTextBox_RtfWord = AddTranslationRtfTextToCtrl(this.richTextBox_RtfWord, p_translation2_obj.RtfWord);

                // remove all of the items from the panel - we are going to add them up..
                // clean up any images; a copy of the list is walked, as each Dispose() removes
                // its control from the panel
                foreach (Control c in new System.Collections.ArrayList(panel_RtfTranslations.Controls))
                {
                    if (c != null)
                    {
                        c.Dispose();
                    }
                }
                
                // clear the controls.
                panel_RtfTranslations.Controls.Clear();

                // A null list leaves the panel empty after the word has been shown.
                if (p_translation2_obj.RtfTranslations != null)
                {
                    foreach (Translation2.RtfTranslationItem translation2_RtfTranslationItem in p_translation2_obj.RtfTranslations)
                    {
                        // if the translation item contains images, then we need to make the image panel..
                        if (translation2_RtfTranslationItem.ImgInfoList != null && translation2_RtfTranslationItem.ImgInfoList.Count > 0)
                        {
                            // reverse order of image panel additions so that the order displays correctly
                            for(int i = translation2_RtfTranslationItem.ImgInfoList.Count - 1; i >= 0; i--)
                            {
                                Translation2.RtfTranslationImageInfo rtfti = translation2_RtfTranslationItem.ImgInfoList[i];

                                // Each image adds up to two controls, a caption box and then its
                                // thumbnail; either is skipped when its caption or file is empty.
                                // Since every child docks to the top, changing the order of these
                                // Add calls changes the top-to-bottom order on screen.
                                if (rtfti.RtfCaption != null && rtfti.RtfCaption.Length > 0)
                                {
                                    // Caption boxes are single-line and unwrapped; the size given
                                    // here is only a start, as SetTranslationPanelHeight later
                                    // sets the width to the panel's and the height from the line
                                    // count.
                                    System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox();
                                    rtb.SuspendLayout();
                                    rtb.BackColor = System.Drawing.Color.White;
                                    rtb.Dock = System.Windows.Forms.DockStyle.Top;
                                    rtb.BorderStyle = System.Windows.Forms.BorderStyle.None;
                                    rtb.Size = new System.Drawing.Size(523, 20);
                                    rtb.WordWrap = false;
                                    rtb.ReadOnly = true;
                                    rtb.Multiline = false;
                                    rtb.ScrollBars = RichTextBoxScrollBars.None;
                                    rtb.Location = new System.Drawing.Point(0, 0);
                                    rtb.MouseDoubleClick += new MouseEventHandler(this.richTextBox_imgText_MouseDoubleClick);
                                    rtb.MouseDown += new MouseEventHandler(this.richTextBox_imgText_MouseDown);
                                    rtb.MouseWheel += new MouseEventHandler(this.richTextBox_imgText_MouseWheel);

                                    rtb = AddTranslationRtfTextToCtrl(rtb, rtfti.RtfCaption);
                                    this.panel_RtfTranslations.Controls.Add(rtb);
                                    rtb.ResumeLayout(true);
                                }

                                if (rtfti.File != null && rtfti.File.Length > 0)
                                {
                                    // The image keeps its file open for as long as it lives, and
                                    // disposing the thumbnail releases it. A missing file or an
                                    // unsupported format throws here and ends the rebuild.
                                    Image img = Image.FromFile(rtfti.File);
                                    LocalPictureBox picBox = new LocalPictureBox();
                                    picBox.SuspendLayout();
                                    picBox.AddImage(img);

                                    // The caption is kept on the thumbnail for the preview dialog,
                                    // even when no caption box was added for it.
                                    picBox.ImageRtfCaption = rtfti.RtfCaption;

                                    picBox.SetMouseHandlers(new EventHandler(this.pb_MouseHover), new MouseEventHandler(this.pb_MouseClick));
                                    panel_RtfTranslations.Controls.Add(picBox);

                                    picBox.ResumeLayout();
                                    picBox.PerformLayout();
                                }
                            }
                        }

                        // The item's own text box wraps over several lines; among the per-item
                        // boxes it alone gets the Up/Down key handler, which moves focus between
                        // boxes.
                        System.Windows.Forms.RichTextBox richTextBox_RTFItem = new System.Windows.Forms.RichTextBox();
                        richTextBox_RTFItem.SuspendLayout();
                        richTextBox_RTFItem.BackColor = System.Drawing.Color.White;
                        richTextBox_RTFItem.Dock = System.Windows.Forms.DockStyle.Top;
                        richTextBox_RTFItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        richTextBox_RTFItem.Size = new System.Drawing.Size(523, 20);
                        richTextBox_RTFItem.WordWrap = true;
                        richTextBox_RTFItem.ReadOnly = true;
                        richTextBox_RTFItem.Multiline = true;
                        richTextBox_RTFItem.ScrollBars = RichTextBoxScrollBars.None;
                        richTextBox_RTFItem.Location = new System.Drawing.Point(0, 0);
                        // hook up the event handler to catch the mouse scroll
                        richTextBox_RTFItem.MouseWheel += new MouseEventHandler(this.richTextBox_RtfTranslation_MouseWheel);
                        // add keydown so that tab goes up and  up and down arrows go tab down
                        richTextBox_RTFItem.KeyDown += new KeyEventHandler(this.richTextBox_translation_KeyDown);
                        richTextBox_RTFItem.MouseDown += new MouseEventHandler(this.richTextBox_RtfTranslation_MouseDown);
                        richTextBox_RTFItem.MouseDoubleClick += new MouseEventHandler(this.richTextBox_RtfTranslation_MouseDoubleClick);
                        richTextBox_RTFItem = AddTranslationRtfTextToCtrl(richTextBox_RTFItem, translation2_RtfTranslationItem.RtfStr);
                        richTextBox_RTFItem.ResumeLayout(true);
                        this.panel_RtfTranslations.Controls.Add(richTextBox_RTFItem);
                    }
                }
            }

            // set height will call SetTranslationPanelHeight - do not call directly after setting this stuff.
            this.SetHeight();

            // resume the layout logic..
            this.ResumeLayout();
            this.PerformLayout();
        }

        /// <summary>
        /// Wraps an RTF body fragment in a full RTF document, with font 0 as Arial, font 1 as
        /// Symbol, fixed tab stops and the current font size, and loads it into the box, which is
        /// returned. innerRtf must not be null, as its length is read.
        /// </summary>
        protected RichTextBox AddTranslationRtfTextToCtrl(RichTextBox rtb, string innerRtf)
        {
            // The box's Font is set to the current size because SetTranslationPanelHeight
            // multiplies Font.Height by the line count.
            rtb.Clear();

            // set the font for the control
            rtb.Font = new System.Drawing.Font(rtb.Font.FontFamily, this.FontSize);

            // we need a string of the doubled font size so we can insert it into the actual font size area.
            String dblFontSizeStr = null;
            try
            {
                // RTF's \fs takes half-points, so the size is doubled: 10 pt gives "20 ".
                // Convert.ToInt32 rounds to even before doubling, so 10.5 also gives "20 ". The
                // trailing space ends the control word so the fragment's first characters are not
                // read as part of the number.
                dblFontSizeStr = Convert.ToString((2 * Convert.ToInt32(this.FontSize)) + " ");
            }
            catch
            {
                // Reached when the size cannot be converted, such as NaN or a value beyond the int
                // range; "20 " means 10 pt.
                dblFontSizeStr = "20 ";
            }

            // add in the specific RTF text here.
            int rtfLengthForHeaders = 140 + dblFontSizeStr.Length + innerRtf.Length + 3; // for start and end of RTF
            StringBuilder rtfText = new StringBuilder(@"{\rtf1 {\fonttbl{\f0\fnil\fcharset0 Arial;}{\f1\froman\fprq2\fcharset2 Symbol;}} \viewkind4\uc1\pard\tx350\tx1400\tx2800\tx4200\tx5600\tx7000\f0\fs", rtfLengthForHeaders);
            rtfText.Append(dblFontSizeStr);       // font size
            rtfText.Append(innerRtf);
            // Closes the group opened by {\rtf1 at the start of the header.
            rtfText.Append("}");

            rtb.Rtf = rtfText.ToString();

            return rtb;
        }

        /// <summary>
        /// Both thumbnail events lead to the same preview.
        /// </summary>
        private void pb_MouseClick(object sender, MouseEventArgs e)
        {
            ShowImageDlg(sender);
        }

        private void pb_MouseHover(object sender, EventArgs e)
        {
            ShowImageDlg(sender);
        }

        private void ShowImageDlg(object sender)
        {
            // ShowDialog blocks until the preview closes. The timer then runs for 500 ms, and
            // while it is enabled a hover or click left over from closing the dialog does not open
            // it again. The preview shows a copy of the image, as a translation arriving while it
            // is open disposes the thumbnail and its image.
            if (sender is LocalPictureBox && !this.timer_ImageDlgDelay.Enabled)
            {
                using (Image img = new Bitmap(((LocalPictureBox)sender).Image))
                using (ImageDisplayDlg imgDispDlg =
                    new ImageDisplayDlg(img, ((LocalPictureBox)sender).ImageRtfCaption, this.p_fontSize))
                {
                    imgDispDlg.ShowDialog(this);
                }

                // Started only after the dialog closes; timer_ImageDlgDelay_Tick stops it on its
                // first tick.
                this.timer_ImageDlgDelay.Start();
            }
        }

        /// <summary>
        /// Helper to reset the translation2 panel height
        /// </summary>
        protected void SetTranslationPanelHeight()
        {
            // Walks the panel's children, gives each its final size and adds up the heights into
            // p_componentHeight and the panel's height.
            int tmpheight = 0;
            int tmpWidth = this.panel_RtfTranslations.Width;

            foreach (Control c in this.panel_RtfTranslations.Controls)
            {
                if (c is RichTextBox)
                {
                    RichTextBox richTextBox = c as RichTextBox;

                    // get the current line count including tail end linecount..
                    int end_index = richTextBox.Text.Length;
                    // GetLineFromCharIndex is zero-based, so +1 would count the lines and +2
                    // leaves one spare line: a box with 3 lines (last index 2) and a Font.Height
                    // of 16 gets 4 × 16 = 64 pixels.
                    int last_index = richTextBox.GetLineFromCharIndex(end_index - 1) + 2;
                    int one_line_height = richTextBox.Font.Height;
                    int richtxtitemHeight = one_line_height * last_index;
                    // set the size of this item as well as add the overall height
                    richTextBox.Size = new Size(tmpWidth, richtxtitemHeight);

                    tmpheight += richtxtitemHeight;
                }
                else if (c is LocalPictureBox)
                {
                    //Hack fix because LocalPictureBox isn't returning its current height and width correctly
                    LocalPictureBox pictureBox = c as LocalPictureBox;
                    // Thumbnails are always thumbImgHeight high and default to 100 wide when there
                    // is no image.
                    int thumbHeight = this.thumbImgHeight;
                    int thumbWidth = 100;
                    if (pictureBox.Image != null && pictureBox.Image.Width > 0)
                    {
                        // Scaled before dividing, so the aspect is kept: a 300×200 image gives
                        // 100 × 300 / 200 = 150, and a 50×200 image gives 25.
                        thumbWidth = thumbHeight * pictureBox.Image.Width / pictureBox.Image.Height;
                    }
                    pictureBox.Size = new Size(thumbWidth, thumbHeight);
                    tmpheight += thumbHeight;
                }
                else
                {
                    // Any other child counts as one thumbnail height.
                    tmpheight += this.thumbImgHeight;
                }
            }

            this.p_componentHeight = tmpheight;
            this.panel_RtfTranslations.Size = new Size(tmpWidth, this.p_componentHeight);
        }

        private void UpdateFontSizeInControl()
        {
            this.UpdateTranslationsInControl();
        }

        /// <summary>
        /// Sizes the children first, then makes the word box one font height plus 5 pixels and the
        /// whole control that plus the summed child heights. For a word box Font.Height of 16 and
        /// two items of 64 and 100, the control becomes 21 + 164 = 185 high, as wide as the
        /// translation panel.
        /// </summary>
        public void SetHeight()
        {
            // lets make the height of the control that we need... 

            this.SetTranslationPanelHeight();

            int pnlWordHeight = this.richTextBox_RtfWord.Font.Height + 5;
            this.richTextBox_RtfWord.Height = pnlWordHeight;
            int pnlWidth = this.panel_RtfTranslations.Width;
            this.richTextBox_RtfWord.Size = new Size(pnlWidth, pnlWordHeight);
            this.panel_RtfWord.Size = new Size(pnlWidth, pnlWordHeight);

            // the full height is the height of the translation panel + the height of the word panel
            int pnlTranHeight = 0;
            // Sums the heights just set by SetTranslationPanelHeight, read back from each child.
            foreach (Control c in this.panel_RtfTranslations.Controls)
            {
                pnlTranHeight += c.Height;
            }
            // calculate the desired new overall height.
            int newHeight = panel_RtfWord.Height + pnlTranHeight;

            // set the height of this control then..
            // both of these should be the same, but I can't tell if size is actually updating in the other thread, so I'm doing both.
            this.Height = newHeight;
            this.Size = new Size(pnlWidth,newHeight);
        }

        public int GetCurrentHeight()
        {
            // Reads the control's Height, which SetHeight sets after every rebuild.
            return this.Height;
        }

        private void panel_origWord_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void panel_origWord_Enter(object sender, EventArgs e)
        {
        }


        private void Translation2DisplayControl_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Up and Down move focus instead of the caret: Shift+Tab goes to the previous control, Tab
        /// to the next, and the key is marked handled.
        /// </summary>
        private void richTextBox_translation_KeyDown(object sender, KeyEventArgs e)
        {
            // if the key pressed is up then send a TAB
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
        /// Same key mapping for the word box.
        /// </summary>
        private void richTextBox_Word_KeyDown(object sender, KeyEventArgs e)
        {
            // if the key pressed is up then send a TAB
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

        public void ClearObject()
        {
            // Disposing each child before Clear releases its handle and, for thumbnails, the image
            // and its file; Clear then empties whatever is left.
            foreach (Control c in new System.Collections.ArrayList(panel_RtfTranslations.Controls))
            {
                c.Dispose();
            }
            
            // clear out the controls
            this.panel_RtfTranslations.Controls.Clear();

            // the only other thing we need here is to clear out the word?
            this.richTextBox_RtfWord.Clear();

            // Dropping the object leaves UpdateTranslationsInControl with nothing to draw until
            // the next SetTranslation2Object.
            this.p_translation2_obj = null;
        }

        /// <summary>
        /// Tears the control down: images are disposed and set to null first, so LocalPictureBox's
        /// own Dispose finds no image to dispose a second time; then the panels and word box go,
        /// and last Dispose(true) handles the menu, the timer and the control itself.
        /// </summary>
        public void Dispose()
        {
            // clear active component usage
            this.activeComponent = null;

            // dispose pictures
            foreach (Control c in new System.Collections.ArrayList(this.panel_RtfTranslations.Controls))
            {
                if (c is LocalPictureBox)
                {
                    LocalPictureBox picBox = c as LocalPictureBox;
                    if (picBox.Image != null)
                    {
                        picBox.Image.Dispose();
                        picBox.Image = null;
                    }
                }

                c.Dispose();
            }

            // clear out the controls
            this.panel_RtfTranslations.Controls.Clear();
            this.panel_RtfTranslations.Dispose();

            // the only other thing we need here is to clear out the word?
            this.richTextBox_RtfWord.Clear();
            this.richTextBox_RtfWord.Dispose();
            this.panel_RtfWord.Dispose();

            this.Dispose(true);
        }

        /// <summary>
        /// The selection in the box is raised as the text to look up; nothing is raised when no one
        /// has subscribed.
        /// </summary>
        private void richTextBox_RtfTranslation_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (translate2TranslateHandler != null && sender is RichTextBox)
            {
                String translateStr = ((RichTextBox)sender).SelectedText;
                this.translate2TranslateHandler.Invoke(translateStr);
            }

        }

        /// <summary>
        /// Same for caption boxes under images.
        /// </summary>
        private void richTextBox_imgText_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (translate2TranslateHandler != null && sender is RichTextBox)
            {
                String translateStr = ((RichTextBox)sender).SelectedText;
                this.translate2TranslateHandler.Invoke(translateStr);
            }
        }

        /// <summary>
        /// Reads the word box field instead of sender, as the word box is the only control wired to
        /// this handler.
        /// </summary>
        private void richTextBox_Word_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (translate2TranslateHandler != null)
            {
                String translateStr = this.richTextBox_RtfWord.SelectedText;
                this.translate2TranslateHandler.Invoke(translateStr);
            }
        }

        /// <summary>
        /// Basic common logic that does the right click menu for the three kinds of rich text box (word, translation and image caption)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowRightClickMenu(object sender, MouseEventArgs e)
        {
            // The dictionary submenu is rebuilt on each right click: its labels come from
            // TextManager, and with a non-empty selection it lists one entry per dictionary
            // returned by GetAllDictionariesWithValidLicenseInOrder, in that order. With no
            // selection it is disabled, while Copy and Lookup stay usable, as they fall back to
            // the whole text.
            bool isSelectionValid = false;
            RichTextBox senderCtrl = null;
            if (sender is RichTextBox)
            {
                senderCtrl = sender as RichTextBox;
                if (senderCtrl.SelectedText != null &&
                        senderCtrl.SelectedText.Length > 0)
                {
                    isSelectionValid = true;
                }
            }

            this.toolStripMenuItem_LookupInDictionary.DropDownItems.Clear();
            TextManager tmgr = TextManager.GetInstance();
            this.toolStripMenuItem_CopyToClipboard.Text = tmgr.GetText("TXT_TRANS2CTRL_LOOKUP_MNU_COPYTOCLIPBOARD");
            this.toolStripMenuItem_Lookup.Text = tmgr.GetText("TXT_TRANS2CTRL_LOOKUP_MNU_LOOKUP");
            this.toolStripMenuItem_LookupInDictionary.Text = tmgr.GetText("TXT_TRANS2CTRL_LOOKUP_MNU_LOOKUP_INDICTIONARY");

            if (isSelectionValid == true)
            {
                EvteRoManager mgr = EvteRoManager.GetInstance();
                IList<EvteRoObj> curDictObjList = mgr.GetAllDictionariesWithValidLicenseInOrder();
                ToolStripItem[] stripItemItems = new ToolStripItem[curDictObjList.Count];
                for (int n = 0; n < curDictObjList.Count; n++)
                {
                    EvteRoObj tmpDictObj = curDictObjList[n];
                    String tmpDictName = tmpDictObj.GetName();
                    stripItemItems[n] = new LocalToolStripMenuItem(tmpDictObj, new EventHandler(this.ToolStripMenuItem_Click));
                }
                this.toolStripMenuItem_LookupInDictionary.DropDownItems.AddRange(stripItemItems);
                this.toolStripMenuItem_LookupInDictionary.Enabled = true;
            }
            else
            {
                this.toolStripMenuItem_LookupInDictionary.Enabled = false;
            }

            // Remembered for the menu click handlers, which read it and then reset it to null.
            activeComponent = sender;

            if (senderCtrl != null)
            {
                // The menu opens at the pointer, as e.Location is relative to the box.
                this.contextMenuStripTranslate2.Show(senderCtrl, e.Location);
            }
        }
        /// <summary>
        /// This is how the menu comes up for the main RTF control of word and all that.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void richTextBox_RtfWord_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowRightClickMenu(sender, e);
            }
        }
        private void richTextBox_RtfTranslation_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowRightClickMenu(sender, e);
            }
            
        }

        private void richTextBox_imgText_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowRightClickMenu(sender, e);
            }
        }

        /// <summary>
        /// Looks up the selection, or the whole box text when nothing is selected, with line breaks
        /// turned into spaces.
        /// </summary>
        private void toolStripMenuItemTranslate_Click(object sender, System.EventArgs e)
        {
            if (translate2TranslateHandler != null && activeComponent != null)
            {
                String translateStr = ((RichTextBox)activeComponent).SelectedText;
                if (translateStr == "" || translateStr == null)
                {
                    if (((RichTextBox)activeComponent).Text.Length > 0)
                    {
                        // the word box starts with a leading character that trimming does not remove, so substring() is used
                        if (activeComponent == this.richTextBox_RtfWord &&
                             this.richTextBox_RtfWord.Text.Length > 1)
                        {
                            // Example: a word box showing " Xhello " is trimmed to "Xhello" and
                            // cut to "hello".
                            translateStr = ((RichTextBox)activeComponent).Text.Trim().Substring(1);
                        }
                        else
                        {
                            translateStr = ((RichTextBox)activeComponent).Text.Trim();
                        }
                    }
                }
                else
                {
                    translateStr = translateStr.Trim();
                }

                // "\n   " is replaced before "\n" so a break followed by three spaces of indent
                // becomes a single space: "a\n   b" gives "a b", not "a    b".
                translateStr = translateStr.Replace("\n   ", " ");
                translateStr = translateStr.Replace("\n", " ");
                translateStr = translateStr.Replace(Environment.NewLine, " ");

                this.translate2TranslateHandler.Invoke(translateStr);
            }

            // unset the active component so that it is not reused
            activeComponent = null;
        }

        private void timer_ImageDlgDelay_Tick(object sender, EventArgs e)
        {
            // Stops after one tick, so each Start in ShowImageDlg opens a single 500 ms window.
            this.timer_ImageDlgDelay.Stop();
        }

        /// <summary>
        /// Handles every dictionary entry in the lookup submenu; the entry's dictionaryObj tells
        /// which dictionary was chosen.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AppSettings.GetAppSettings().EnableDebugOutput)
            {
                Trace.WriteLine("ToolStripMenuItem_Click: " + sender + "; " + e.ToString());
                Trace.Flush();
            }

            if (sender is LocalToolStripMenuItem && activeComponent != null)
            {
                LocalToolStripMenuItem localToolStripMenuItem = (LocalToolStripMenuItem)sender;
                // Unlike Lookup, only the selection is used; it is not replaced by the whole text
                // when empty, and line breaks are kept.
                String selectedText = ((RichTextBox)activeComponent).SelectedText;
                if (selectedText != null)
                {
                    selectedText = selectedText.Trim();
                }

                this.translate2StrDirectHandler.Invoke(localToolStripMenuItem.dictionaryObj, selectedText);
            }
            activeComponent = null;
        }

        /// <summary>
        /// Copies the same text Lookup would send, derived the same way.
        /// </summary>
        private void toolStripMenuItem_CopyToClipboard_Click(object sender, EventArgs e)
        {
            if (activeComponent != null)
            {
                string translateStr = ((RichTextBox)activeComponent).SelectedText;
                if (translateStr == "" || translateStr == null)
                {
                    if (((RichTextBox)activeComponent).Text.Length > 0)
                    {
                        // the word box starts with a leading character that trimming does not remove, so substring() is used
                        if (activeComponent == this.richTextBox_RtfWord &&
                             this.richTextBox_RtfWord.Text.Length > 1)
                        {
                            translateStr = ((RichTextBox)activeComponent).Text.Trim().Substring(1);
                        }
                        else
                        {
                            translateStr = ((RichTextBox)activeComponent).Text.Trim();
                        }
                    }
                }
                else
                {
                    translateStr = translateStr.Trim();
                }

                translateStr = translateStr.Replace("\n   ", " ");
                translateStr = translateStr.Replace("\n", " ");
                translateStr = translateStr.Replace(Environment.NewLine, " ");

                // Copy to clipboard
                if (!string.IsNullOrEmpty(translateStr))
                {
                    // Clipboard.SetText rejects null and empty strings, so nothing is copied when
                    // the box had no text.
                    Clipboard.SetText(translateStr);
                }
            }

            // unset the active component so that it is not reused
            activeComponent = null;
        }

        /// <summary>
        /// Holds the context menu and the timer, which are created with it, so Dispose(bool)
        /// disposes both.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_RtfWord;
        private System.Windows.Forms.RichTextBox richTextBox_RtfWord;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTranslate2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Lookup;
        private System.Windows.Forms.Panel panel_RtfTranslations;
        private System.Windows.Forms.Timer timer_ImageDlgDelay;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_LookupInDictionary;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_CopyToClipboard;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed child controls: the word panel docked to the top holding the word box,
		/// which starts with Resources.NO_TEXT; the translation panel 20 pixels down, anchored on
		/// all sides; the three-item context menu whose placeholder texts ShowRightClickMenu
		/// replaces; and the 500 ms preview timer. The LookupInDictionary item has no click handler
		/// of its own; its sub-items do.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.panel_RtfWord = new System.Windows.Forms.Panel();
            this.richTextBox_RtfWord = new System.Windows.Forms.RichTextBox();
            this.contextMenuStripTranslate2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_CopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Lookup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_LookupInDictionary = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_RtfTranslations = new System.Windows.Forms.Panel();
            this.timer_ImageDlgDelay = new System.Windows.Forms.Timer(this.components);
            this.panel_RtfWord.SuspendLayout();
            this.contextMenuStripTranslate2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_RtfWord
            // 
            this.panel_RtfWord.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_RtfWord.Controls.Add(this.richTextBox_RtfWord);
            this.panel_RtfWord.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_RtfWord.Location = new System.Drawing.Point(0, 0);
            this.panel_RtfWord.Name = "panel_RtfWord";
            this.panel_RtfWord.Size = new System.Drawing.Size(500, 20);
            this.panel_RtfWord.TabIndex = 0;
            this.panel_RtfWord.TabStop = true;
            this.panel_RtfWord.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_origWord_MouseClick);
            this.panel_RtfWord.Enter += new System.EventHandler(this.panel_origWord_Enter);
            // 
            // richTextBox_RtfWord
            // 
            this.richTextBox_RtfWord.BackColor = System.Drawing.Color.LightCyan;
            this.richTextBox_RtfWord.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_RtfWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_RtfWord.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_RtfWord.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_RtfWord.Multiline = false;
            this.richTextBox_RtfWord.Name = "richTextBox_RtfWord";
            this.richTextBox_RtfWord.ReadOnly = true;
            this.richTextBox_RtfWord.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox_RtfWord.Size = new System.Drawing.Size(500, 20);
            this.richTextBox_RtfWord.TabIndex = 1;
            this.richTextBox_RtfWord.Text = EvteRo.Properties.Resources.NO_TEXT; 
            this.richTextBox_RtfWord.WordWrap = false;
            this.richTextBox_RtfWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox_Word_KeyDown);
            this.richTextBox_RtfWord.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_Word_MouseDoubleClick);
            this.richTextBox_RtfWord.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richTextBox_RtfWord_MouseDown);
            // 
            // contextMenuStripTranslate2
            // 
            this.contextMenuStripTranslate2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_CopyToClipboard,
            this.toolStripMenuItem_Lookup,
            this.toolStripMenuItem_LookupInDictionary});
            this.contextMenuStripTranslate2.Name = "contextMenuStripTranslate";
            this.contextMenuStripTranslate2.Size = new System.Drawing.Size(190, 70);
            // 
            // toolStripMenuItem_CopyToClipboard
            // 
            this.toolStripMenuItem_CopyToClipboard.Name = "toolStripMenuItem_CopyToClipboard";
            this.toolStripMenuItem_CopyToClipboard.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItem_CopyToClipboard.Text = "---Copy to clipboard";
            this.toolStripMenuItem_CopyToClipboard.Click += new System.EventHandler(this.toolStripMenuItem_CopyToClipboard_Click);
            // 
            // toolStripMenuItem_Lookup
            // 
            this.toolStripMenuItem_Lookup.Name = "toolStripMenuItem_Lookup";
            this.toolStripMenuItem_Lookup.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItem_Lookup.Text = "---Lookup";
            this.toolStripMenuItem_Lookup.Click += new System.EventHandler(this.toolStripMenuItemTranslate_Click);
            // 
            // toolStripMenuItem_LookupInDictionary
            // 
            this.toolStripMenuItem_LookupInDictionary.Name = "toolStripMenuItem_LookupInDictionary";
            this.toolStripMenuItem_LookupInDictionary.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItem_LookupInDictionary.Text = "---LookupInDictionary";
            // 
            // panel_RtfTranslations
            // 
            this.panel_RtfTranslations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_RtfTranslations.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_RtfTranslations.Location = new System.Drawing.Point(0, 20);
            this.panel_RtfTranslations.Name = "panel_RtfTranslations";
            this.panel_RtfTranslations.Size = new System.Drawing.Size(500, 130);
            this.panel_RtfTranslations.TabIndex = 2;
            // 
            // timer_ImageDlgDelay
            // 
            this.timer_ImageDlgDelay.Interval = 500;
            this.timer_ImageDlgDelay.Tick += new System.EventHandler(this.timer_ImageDlgDelay_Tick);
            // 
            // Translation2DisplayControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel_RtfTranslations);
            this.Controls.Add(this.panel_RtfWord);
            this.MinimumSize = new System.Drawing.Size(200, 40);
            this.Name = "Translation2DisplayControl";
            this.Size = new System.Drawing.Size(500, 150);
            this.Resize += new System.EventHandler(this.Translation2DisplayControl_Resize);
            this.panel_RtfWord.ResumeLayout(false);
            this.contextMenuStripTranslate2.ResumeLayout(false);
            this.ResumeLayout(false);

		}

    }
}
