namespace EvteRo.GUI
{
    partial class FlashCardTranslationHistoryDlg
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlashCardTranslationHistoryDlg));
            this.panel_Back = new System.Windows.Forms.Panel();
            this.dataGridView_Translations = new System.Windows.Forms.DataGridView();
            this.Word = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Translation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_Word = new System.Windows.Forms.Label();
            this.comboBox_WordHistory = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.panel_Back.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Translations)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Back
            // 
            this.panel_Back.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Back.Controls.Add(this.dataGridView_Translations);
            this.panel_Back.Controls.Add(this.label_Word);
            this.panel_Back.Controls.Add(this.comboBox_WordHistory);
            this.panel_Back.Location = new System.Drawing.Point(3, 3);
            this.panel_Back.Name = "panel_Back";
            this.panel_Back.Size = new System.Drawing.Size(524, 361);
            this.panel_Back.TabIndex = 0;
            // 
            // dataGridView_Translations
            // 
            this.dataGridView_Translations.AllowUserToAddRows = false;
            this.dataGridView_Translations.AllowUserToDeleteRows = false;
            this.dataGridView_Translations.AllowUserToOrderColumns = true;
            this.dataGridView_Translations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Translations.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Translations.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Translations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Translations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Word,
            this.Translation});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Translations.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_Translations.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_Translations.Location = new System.Drawing.Point(9, 47);
            this.dataGridView_Translations.MultiSelect = false;
            this.dataGridView_Translations.Name = "dataGridView_Translations";
            this.dataGridView_Translations.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Translations.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_Translations.RowHeadersVisible = false;
            this.dataGridView_Translations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Translations.Size = new System.Drawing.Size(506, 311);
            this.dataGridView_Translations.TabIndex = 2;
            this.dataGridView_Translations.SelectionChanged += new System.EventHandler(this.dataGridView_Translations_SelectionChanged);
            // 
            // Word
            // 
            this.Word.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Word.HeaderText = "---Word";
            this.Word.Name = "Word";
            this.Word.ReadOnly = true;
            // 
            // Translation
            // 
            this.Translation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Translation.HeaderText = "---Translation";
            this.Translation.Name = "Translation";
            this.Translation.ReadOnly = true;
            // 
            // label_Word
            // 
            this.label_Word.AutoSize = true;
            this.label_Word.Location = new System.Drawing.Point(9, 4);
            this.label_Word.Name = "label_Word";
            this.label_Word.Size = new System.Drawing.Size(42, 13);
            this.label_Word.TabIndex = 1;
            this.label_Word.Text = "---Word";
            // 
            // comboBox_WordHistory
            // 
            this.comboBox_WordHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WordHistory.FormattingEnabled = true;
            this.comboBox_WordHistory.Location = new System.Drawing.Point(9, 21);
            this.comboBox_WordHistory.Name = "comboBox_WordHistory";
            this.comboBox_WordHistory.Size = new System.Drawing.Size(222, 21);
            this.comboBox_WordHistory.TabIndex = 0;
            this.comboBox_WordHistory.SelectedIndexChanged += new System.EventHandler(this.comboBox_WordHistory_SelectedIndexChanged);
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.Enabled = false;
            this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_OK.Location = new System.Drawing.Point(362, 370);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "---OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Cancel.Location = new System.Drawing.Point(443, 370);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "---Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // FlashCardTranslationHistoryDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(530, 407);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.panel_Back);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(538, 434);
            this.Name = "FlashCardTranslationHistoryDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "---Translation history";
            this.Load += new System.EventHandler(this.FlashCardTranslationHistoryDlg_Load);
            this.panel_Back.ResumeLayout(false);
            this.panel_Back.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Translations)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Back;
        private System.Windows.Forms.DataGridView dataGridView_Translations;
        private System.Windows.Forms.DataGridViewTextBoxColumn Word;
        private System.Windows.Forms.DataGridViewTextBoxColumn Translation;
        private System.Windows.Forms.Label label_Word;
        private System.Windows.Forms.ComboBox comboBox_WordHistory;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
