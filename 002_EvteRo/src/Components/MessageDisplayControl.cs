/*
 * Shows one read-only message in a borderless rich text box that fills the whole control. The box
 * starts with the NO_TEXT resource string, and the message can be replaced later as plain text or
 * as RTF.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRo.Components
{
    public class MessageDisplayControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox richTextBox_Message;

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBox_Message = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox_Message
            // 
            this.richTextBox_Message.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox_Message.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_Message.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_Message.Name = "richTextBox_Message";
            this.richTextBox_Message.ReadOnly = true;
            this.richTextBox_Message.Size = new System.Drawing.Size(427, 80);
            this.richTextBox_Message.TabIndex = 0;
            this.richTextBox_Message.Text = global::EvteRo.Properties.Resources.NO_TEXT;
            // 
            // MessageDisplayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.richTextBox_Message);
            this.Name = "MessageDisplayControl";
            this.Size = new System.Drawing.Size(427, 80);
            this.ResumeLayout( false );
        }
        #endregion
        
        public MessageDisplayControl( )
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Loads the designer layout before setting the message, because the text box does not
        /// exist until InitializeComponent has run.
        /// </summary>
        public MessageDisplayControl( String inMessage )
        {
            InitializeComponent();
            SetMessageText( inMessage );
        }
        
        public void SetMessageText( String inMessage )
        {
            richTextBox_Message.Text = inMessage;
        }
        
        /// <summary>
        /// The RichTextBox Rtf setter throws ArgumentException when the string is not valid RTF, so
        /// callers must pass well-formed RTF.
        /// </summary>
        public void SetMessageRtf( String inMessage )
        {
            richTextBox_Message.Rtf = inMessage;
        }
        
        /// <summary>
        /// This hides Component.Dispose instead of overriding it, so it runs only when called
        /// through a MessageDisplayControl reference. Calls made through Control or IDisposable go
        /// straight to the base dispose path.
        /// </summary>
        public new void Dispose( )
        {
            richTextBox_Message.Dispose( );
            base.Dispose( );
        }
    }
}
