namespace EvteRo.Components
{
    partial class ImageDisplayDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageDisplayDlg));
            this.pictureBox_Image = new System.Windows.Forms.PictureBox();
            this.richTextBox_Caption = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Image)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_Image
            // 
            this.pictureBox_Image.Anchor = global::System.Windows.Forms.AnchorStyles.Top
                | global::System.Windows.Forms.AnchorStyles.Bottom
                | global::System.Windows.Forms.AnchorStyles.Left
                | global::System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox_Image.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.pictureBox_Image.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Image.Location = new global::System.Drawing.Point(4, 4);
            this.pictureBox_Image.Margin = new global::System.Windows.Forms.Padding(0);
            this.pictureBox_Image.Name = "pictureBox_Image";
            this.pictureBox_Image.Size = new global::System.Drawing.Size(284, 237);
            this.pictureBox_Image.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Image.TabIndex = 0;
            this.pictureBox_Image.TabStop = false;
            this.pictureBox_Image.Click += new global::System.EventHandler(this.Dlg_Click);
            // 
            // richTextBox_Caption
            // 
            this.richTextBox_Caption.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom
                | global::System.Windows.Forms.AnchorStyles.Left
                | global::System.Windows.Forms.AnchorStyles.Right;
            this.richTextBox_Caption.BackColor = global::System.Drawing.SystemColors.Window;
            this.richTextBox_Caption.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.richTextBox_Caption.Location = new global::System.Drawing.Point(7, 244);
            this.richTextBox_Caption.Multiline = false;
            this.richTextBox_Caption.Name = "richTextBox_Caption";
            this.richTextBox_Caption.Size = new global::System.Drawing.Size(256, 21);
            this.richTextBox_Caption.TabIndex = 1;
            this.richTextBox_Caption.TabStop = false;
            this.richTextBox_Caption.Text = global::EvteRo.Properties.Resources.NO_TEXT;
            this.richTextBox_Caption.WordWrap = false;
            this.richTextBox_Caption.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.Dlg_KeyPress);
            this.richTextBox_Caption.Click += new global::System.EventHandler(this.Dlg_Click);
            // 
            // ImageDisplayDlg
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.SystemColors.Window;
            this.ClientSize = new global::System.Drawing.Size(292, 272);
            this.Controls.Add(this.richTextBox_Caption);
            this.Controls.Add(this.pictureBox_Image);
            this.DoubleBuffered = true;
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new global::System.Drawing.Size(100, 100);
            this.Name = "ImageDisplayDlg";
            this.Padding = new global::System.Windows.Forms.Padding(4);
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "---C Dictionary Image";
            this.TopMost = true;
            this.Leave += new global::System.EventHandler(this.ImageDisplayDlg_Leave);
            this.Click += new global::System.EventHandler(this.Dlg_Click);
            this.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.Dlg_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Image)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_Image;
        private System.Windows.Forms.RichTextBox richTextBox_Caption;
    }
}
