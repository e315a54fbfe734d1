namespace EvteRo.GUI
{
    partial class ScanRulesDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanRulesDlg));
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.dataGridView_Rules = new System.Windows.Forms.DataGridView();
            this.ColumnSourceText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNewText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnScanRule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_AddRule = new System.Windows.Forms.Button();
            this.button_EditRule = new System.Windows.Forms.Button();
            this.button_DeleteRule = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Rules)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Cancel.Location = new System.Drawing.Point(381, 299);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 0;
            this.button_Cancel.Text = "---Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_OK.Location = new System.Drawing.Point(300, 299);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "---OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // dataGridView_Rules
            // 
            this.dataGridView_Rules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Rules.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Rules.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView_Rules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Rules.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSourceText,
            this.ColumnNewText,
            this.ColumnScanRule});
            this.dataGridView_Rules.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_Rules.MultiSelect = false;
            this.dataGridView_Rules.Name = "dataGridView_Rules";
            this.dataGridView_Rules.RowHeadersVisible = false;
            this.dataGridView_Rules.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Rules.Size = new System.Drawing.Size(444, 271);
            this.dataGridView_Rules.TabIndex = 3;
            this.dataGridView_Rules.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Rules_CellValueChanged);
            this.dataGridView_Rules.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Rules_CellEndEdit);
            this.dataGridView_Rules.SelectionChanged += new System.EventHandler(this.dataGridView_Rules_SelectionChanged);
            // 
            // ColumnSourceText
            // 
            this.ColumnSourceText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnSourceText.HeaderText = "---Replace";
            this.ColumnSourceText.Name = "ColumnSourceText";
            // 
            // ColumnNewText
            // 
            this.ColumnNewText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnNewText.HeaderText = "---With";
            this.ColumnNewText.Name = "ColumnNewText";
            // 
            // ColumnScanRule
            // 
            this.ColumnScanRule.HeaderText = "ScanRule";
            this.ColumnScanRule.Name = "ColumnScanRule";
            this.ColumnScanRule.Visible = false;
            // 
            // button_AddRule
            // 
            this.button_AddRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AddRule.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_AddRule.Location = new System.Drawing.Point(103, 299);
            this.button_AddRule.Name = "button_AddRule";
            this.button_AddRule.Size = new System.Drawing.Size(85, 23);
            this.button_AddRule.TabIndex = 4;
            this.button_AddRule.Text = "---Add rule";
            this.button_AddRule.UseVisualStyleBackColor = true;
            this.button_AddRule.Click += new System.EventHandler(this.button_AddRule_Click);
            // 
            // button_EditRule
            // 
            this.button_EditRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_EditRule.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_EditRule.Location = new System.Drawing.Point(12, 299);
            this.button_EditRule.Name = "button_EditRule";
            this.button_EditRule.Size = new System.Drawing.Size(85, 23);
            this.button_EditRule.TabIndex = 5;
            this.button_EditRule.Text = "---Edit rule";
            this.button_EditRule.UseVisualStyleBackColor = true;
            this.button_EditRule.Click += new System.EventHandler(this.button_EditRule_Click);
            // 
            // button_DeleteRule
            // 
            this.button_DeleteRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_DeleteRule.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_DeleteRule.Location = new System.Drawing.Point(194, 299);
            this.button_DeleteRule.Name = "button_DeleteRule";
            this.button_DeleteRule.Size = new System.Drawing.Size(85, 23);
            this.button_DeleteRule.TabIndex = 6;
            this.button_DeleteRule.Text = "---Delete rule";
            this.button_DeleteRule.UseVisualStyleBackColor = true;
            this.button_DeleteRule.Click += new System.EventHandler(this.button_DeleteRule_Click);
            // 
            // ScanRulesDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(468, 334);
            this.Controls.Add(this.button_DeleteRule);
            this.Controls.Add(this.button_EditRule);
            this.Controls.Add(this.button_AddRule);
            this.Controls.Add(this.dataGridView_Rules);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanRulesDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ScanRulesDlg";
            this.Load += new System.EventHandler(this.ScanRulesDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Rules)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.DataGridView dataGridView_Rules;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSourceText;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNewText;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnScanRule;
        private System.Windows.Forms.Button button_AddRule;
        private System.Windows.Forms.Button button_EditRule;
        private System.Windows.Forms.Button button_DeleteRule;
    }
}
