/*
 * Shows an image with an optional RTF caption in a small topmost tool window sized to fit the
 * image, and closes on any click, key press or loss of focus. The constructor sets up the caption
 * first, then assigns the image, and then sizes the window from both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteRo.Util;

namespace EvteRo.Components
{
   public partial class ImageDisplayDlg : Form
   {
      #region Methods

      // Public Methods (1) 
      private float p_fontSize = 10.0F;
      private bool notInResize = true;
      public ImageDisplayDlg(Image img, string rtfCaption, float fontSize)
      {
         InitializeComponent();
         SetTexts();
         p_fontSize = fontSize;
         if (rtfCaption != null && rtfCaption.Length > 0)
         {
            richTextBox_Caption.Clear();
            Font captionFont = new System.Drawing.Font(richTextBox_Caption.Font.FontFamily, p_fontSize);
            richTextBox_Caption.Font = captionFont;
            // The replaced font is the form's shared default; only the new one is disposed.
            Disposed += delegate { captionFont.Dispose(); };
            // Reading Rtf back after writing a placeholder gives an RTF document that already
            // carries the new font, so putting rtfCaption in place of the placeholder makes the
            // caption use that font; rtfCaption is spliced in as RTF markup, not as plain text.
            richTextBox_Caption.Text = "$$$TEXT$$$";
            string rtf = richTextBox_Caption.Rtf;
            rtf = rtf.Replace("$$$TEXT$$$", rtfCaption);
            richTextBox_Caption.Rtf = rtf;
         }
         pictureBox_Image.Image = img;
         SetSize();
      }

      private void SetTexts()
      {
         Text = TextManager.GetInstance().GetText("TXT_TRANS2CTRL_IMAGE_DLG_CAP");
      }

      // Private Methods (4) 

      private void SetSize()
      {
         // The image must be set before this runs. The 8 extra pixels match the form's 4-pixel
         // padding on each side; a 300x200 image with a font height of 16 gives a caption height
         // of 18 and a client area of 308x226.
         richTextBox_Caption.Height = richTextBox_Caption.Font.Height + 2;
         int w = 8 + pictureBox_Image.Image.Width;
         int h = 8 + richTextBox_Caption.Height + pictureBox_Image.Image.Height;
         this.ClientSize = new System.Drawing.Size(w, h);
      }

      private void ImageDisplayDlg_Leave(object sender, EventArgs e)
      {
         Close();
      }

      private void Dlg_Click(object sender, EventArgs e)
      {
         Close();
      }

      /// <summary>
      /// KeyPreview sends key presses on the form here too.
      /// </summary>
      private void Dlg_KeyPress(object sender, KeyPressEventArgs e)
      {
         Close();
      }
      #endregion Methods

   }
}
