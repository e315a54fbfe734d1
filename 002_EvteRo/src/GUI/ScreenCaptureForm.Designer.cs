namespace EvteRo.GUI
{
    partial class ScreenCaptureForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenCaptureForm));
            this.button_Cancel = new System.Windows.Forms.Button();
            this.contextMenuStrip_VPenSize = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripComboBox_VPenSize = new System.Windows.Forms.ToolStripComboBox();
            this.contextMenuStrip_VPenSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(280, 254);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(0, 0);
            this.button_Cancel.TabIndex = 0;
            this.button_Cancel.Text = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip_VPenSize
            // 
            this.contextMenuStrip_VPenSize.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox_VPenSize});
            this.contextMenuStrip_VPenSize.Name = "contextMenuStrip_VPenSize";
            this.contextMenuStrip_VPenSize.Size = new System.Drawing.Size(182, 29);
            // 
            // toolStripComboBox_VPenSize
            // 
            this.toolStripComboBox_VPenSize.Items.AddRange(new object[] {
            "16",
            "32",
            "64",
            "128",
            "256"});
            this.toolStripComboBox_VPenSize.Name = "toolStripComboBox_VPenSize";
            this.toolStripComboBox_VPenSize.Size = new System.Drawing.Size(121, 21);
            this.toolStripComboBox_VPenSize.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_VPenSize_SelectedIndexChanged);
            this.toolStripComboBox_VPenSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBox_VPenSize_KeyDown);
            // 
            // ScreenCaptureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.button_Cancel);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ScreenCaptureForm";
            this.Opacity = 0.4D;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "ScreenCaptureForm";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ScreenCaptureForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ScreenCaptureForm_MouseUp);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScreenCaptureForm_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScreenCaptureForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScreenCaptureForm_MouseMove);
            this.contextMenuStrip_VPenSize.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_VPenSize;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_VPenSize;
    }
}
