/*
 * Lists every license held by the license manager singleton in a read-only grid, one row per
 * license, and lets the user add, replace or clear the license of the selected row. The user name
 * kept in AppSettings can also be changed here. A hidden column stores each row's license object,
 * and the button handlers read it back to find the license to work on. When the dialog closes, for
 * any reason, the whole license set is written to the user's license file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using EvteRo.Dictionaries;
using EvteRo.Util;

namespace EvteRo.GUI
{
    public class DictionaryManagementDlg2 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView_Dictionaries;
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Button button_License;
        private System.Windows.Forms.Button button_GetLicense;
        private System.Windows.Forms.Button button_ClearLicense;
        private System.Windows.Forms.Panel panel_UserBack;
        private System.Windows.Forms.Button button_ChangeUser;
        private System.Windows.Forms.TextBox textBox_UserName;
        private System.Windows.Forms.Label label_User;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dictionary;
        private System.Windows.Forms.DataGridViewTextBoxColumn Provider;
        private System.Windows.Forms.DataGridViewTextBoxColumn License;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DictionaryVersion;
        /// <summary>
        /// This hidden column holds the EvteRoInputLicense object for its row. Handlers find cells
        /// by the column Name strings ("InputLicenseObj", "License", etc.), so renaming a column in
        /// the designer breaks those lookups.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn InputLicenseObj;

        public DictionaryManagementDlg2()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the columns and buttons it relabels are
            // created there. It replaces the designer's "---" placeholder texts with TextManager
            // strings.
            SetTexts();
        }

        private void SetTexts()
        {
            TextManager txtMgr = TextManager.GetInstance();
            Text = txtMgr.GetText("TXT_DICTIONARYMGMT_CAPTION");
            Provider.HeaderText = txtMgr.GetText("TXT_DICTIONARYMGMT_PROVIDER");
            Dictionary.HeaderText = txtMgr.GetText("TXT_DICTIONARYMGMT_DICTIONARY");
            License.HeaderText = txtMgr.GetText("TXT_DICTIONARYMGMT_LICENSE");
            UserName.HeaderText = txtMgr.GetText("TXT_DICTIONARYMGMT_USERNAME");
            DictionaryVersion.HeaderText = txtMgr.GetText("TXT_DICTIONARYMGMT_DICTIONARYVERSION");
            label_User.Text = txtMgr.GetText("TXT_DICTIONARYMGMT_LBL_USER");
            button_ChangeUser.Text = txtMgr.GetText("TXT_DICTIONARYMGMT_BTN_CHANGEUSER");
            button_GetLicense.Text = txtMgr.GetText("TXT_DICTIONARYMGMT_BTN_GETLICENSE");
            button_ClearLicense.Text = txtMgr.GetText("TXT_DICTIONARYMGMT_BTN_CLEARLICENSE");
            button_License.Text = txtMgr.GetText("TXT_DICTIONARYMGMT_BTN_ADDLICENSE");
            button_Done.Text = txtMgr.GetText("TXT_DICTIONARYMGMT_BTN_DONE");
        }

        /// <summary>
        /// Maps the license type to a display string. Full and Trial get their own texts, and every
        /// other enum value gets TXT_LICENSE_NONE. lic must not be null, because GetLicenseType is
        /// called on it directly.
        /// </summary>
        private String GetLicenseDisplayText(EvteRoInputLicense lic)
        {
            TextManager txtMgr = TextManager.GetInstance();
            String res = "";
            switch (lic.GetLicenseType())
            {
                case EvteRoInputLicense.LicenseTypeEnum.Full:
                    res = txtMgr.GetText("TXT_LICENSE_FULL");
                    break;
                case EvteRoInputLicense.LicenseTypeEnum.Trial:
                    res = txtMgr.GetText("TXT_LICENSE_TRIAL");
                    break;
                default:
                    res = txtMgr.GetText("TXT_LICENSE_NONE");
                    break;
            }

            return res;
        }

        private void button_Done_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, which raises FormClosing, and that
            // handler saves the licenses.
            DialogResult = DialogResult.OK;
        }

        private void button_License_Click(object sender, EventArgs e)
        {
            AppSettings appSettings = AppSettings.GetAppSettings();

            // The user name passed to the key dialog comes from AppSettings by default. A selected
            // license with a non-empty UserName overrides it, so editing an existing license keeps
            // its own owner.
            String userName = appSettings.UserName;
            String inputLicense = null;

            EvteRoInputLicense selInLic = null;
            // MultiSelect is false, so at most one row is selected. With no selection, the key
            // dialog gets a null license string and a null license object.
            if ( dataGridView_Dictionaries.SelectedRows.Count > 0 )
            {
                selInLic = (EvteRoInputLicense)(dataGridView_Dictionaries.SelectedRows[0].Cells["InputLicenseObj"].Value);
                inputLicense = selInLic.LicenseStr;
                if ( selInLic.UserName != null && selInLic.UserName.Length > 0 )
                {
                    userName = selInLic.UserName;
                }
            }

            DictionaryManagementEnterLicensKeyDlg2 lKeyDlg = new DictionaryManagementEnterLicensKeyDlg2(userName, inputLicense, selInLic);
            DialogResult res = lKeyDlg.ShowDialog(this);
            
            // handle license state
            if (res == DialogResult.OK)
            {
                EvteRoLicenseManager2 licMgr = EvteRoLicenseManager2.GetInstance();
                // If the key dialog returns no license, neither the manager nor the grid changes,
                // even though the result was OK.
                EvteRoInputLicense selLicense = lKeyDlg.GetSelectedLicens();
                if ( selLicense != null )
                {
                    licMgr.AddOrUpdateLicense(selLicense);
                    String licText = GetLicenseDisplayText(selLicense);
                    // update grid
                    Boolean setLicense = false;
                    // Rows are matched on LicenseId, and only the first match is refreshed. If no
                    // row has that id, the manager still stores the license but no grid row shows
                    // it.
                    foreach (DataGridViewRow row in dataGridView_Dictionaries.Rows)
                    {
                        EvteRoInputLicense curLic = (EvteRoInputLicense)(row.Cells["InputLicenseObj"].Value);
                        if (selLicense.LicenseId.Equals(curLic.LicenseId))
                        {
                            row.Cells["License"].Value = licText;
                            row.Cells["UserName"].Value = selLicense.UserName;
                            row.Cells["DictionaryVersion"].Value = selLicense.DictionaryVersion;
                            // The stored object is replaced, so later Clear or Add clicks on this
                            // row act on the license returned by the key dialog, not on the old
                            // one.
                            row.Cells["InputLicenseObj"].Value = selLicense;
                            row.Cells["Dictionary"].Value = selLicense.GetName();
                            row.Cells["Provider"].Value = selLicense.GetProviderText();
                            row.Selected = true;
                            setLicense = true;
                            break;
                        }
                    }
                }
            }
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed explicitly here.
            lKeyDlg.Dispose();
        }

        private void button_GetLicense_Click(object sender, EventArgs e)
        {
            OpenShopWebpage();
        }

        internal static void OpenShopWebpage()
        {
            Process process = new Process();
            process.StartInfo.FileName = "http://www.shop.example/";
            process.StartInfo.CreateNoWindow = false;
            // UseShellExecute must be true so the OS hands the address to the default browser. A
            // URL is not an executable that can be started directly.
            process.StartInfo.UseShellExecute = true;
            process.Start();
        }

        /// <summary>
        /// Resets the selected license object in place, passes that same object back to the
        /// manager, and then refreshes every visible cell of the row from the reset state. With no
        /// selection, or a null stored object, nothing happens.
        /// </summary>
        private void button_ClearLicense_Click(object sender, EventArgs e)
        {
            EvteRoLicenseManager2 licMgr = EvteRoLicenseManager2.GetInstance();
            if (dataGridView_Dictionaries.SelectedRows.Count > 0)
            {
                EvteRoInputLicense selInLic = (EvteRoInputLicense)(dataGridView_Dictionaries.SelectedRows[0].Cells["InputLicenseObj"].Value);
                if (selInLic != null)
                {
                    selInLic.ResetLicense();
                    licMgr.AddOrUpdateLicense(selInLic);
                    String licText = GetLicenseDisplayText(selInLic);
                    // update grid
                    dataGridView_Dictionaries.SelectedRows[0].Cells["InputLicenseObj"].Value = selInLic;
                    dataGridView_Dictionaries.SelectedRows[0].Cells["License"].Value = licText;
                    dataGridView_Dictionaries.SelectedRows[0].Cells["UserName"].Value = selInLic.UserName;
                    dataGridView_Dictionaries.SelectedRows[0].Cells["DictionaryVersion"].Value = selInLic.DictionaryVersion;
                    dataGridView_Dictionaries.SelectedRows[0].Cells["Dictionary"].Value = selInLic.GetName();
                    dataGridView_Dictionaries.SelectedRows[0].Cells["Provider"].Value = selInLic.GetProviderText();
                }
            }
        }

        private void button_ChangeUser_Click(object sender, EventArgs e)
        {
            AppSettings appSettings = AppSettings.GetAppSettings();
            // Only the AppSettings user name and the text box change. User names already stored on
            // licenses in the grid stay as they are.
            AddChangeUserNameDlg addChangeUser = new AddChangeUserNameDlg(appSettings.UserName);
            DialogResult changeRes = addChangeUser.ShowDialog(this);
            if (DialogResult.OK == changeRes)
            {
                appSettings.UserName = addChangeUser.GetUserName();
                textBox_UserName.Text = appSettings.UserName;
            }
            addChangeUser.Dispose();
        }

        private void DictionaryManagementDlg2_Load(object sender, EventArgs e)
        {
            // Runs before the manager's license list is read, so the dictionary libraries are
            // reloaded before any rows are built.
            MainForm.ReloadDynDictionaryLibs(this);

            TextManager txtMgr = TextManager.GetInstance();

            EvteRoLicenseManager2 licMgr = EvteRoLicenseManager2.GetInstance();
            IList<EvteRoInputLicense> licenses = licMgr.GetAllAvalibleLicenses();
            String provider;
            String name;
            String license;
            String userName;
            String dictionaryVersion;
            foreach (EvteRoInputLicense curLicens in licenses)
            {
                name = curLicens.GetName();
                provider = curLicens.GetProviderText();
                license = GetLicenseDisplayText(curLicens);
                userName = curLicens.UserName;
                dictionaryVersion = curLicens.DictionaryVersion;
                // Values must be in the grid's column order: Dictionary, Provider, License,
                // UserName, DictionaryVersion, InputLicenseObj. A change in that order shifts data
                // into the wrong columns.
                dataGridView_Dictionaries.Rows.Add(name, provider, license, userName, dictionaryVersion, curLicens);
            }

            textBox_UserName.Text = AppSettings.GetAppSettings().UserName;
        }

        /// <summary>
        /// Runs on every close path, including Done and the title bar close button. A failed save
        /// only shows a message box, because e.Cancel is never set and the dialog still closes.
        /// </summary>
        private void DictionaryManagementDlg2_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                EvteRoLicenseManager2 licenseMgr = EvteRoLicenseManager2.GetInstance();
                String license2FilePath = UserData.GetLicenseFilePath2();
                licenseMgr.SaveLicensesToFile(license2FilePath);
            }
            catch (Exception)
            {
                QuanoRexMessageBox.Show(this, "Cannot save license file.");
            }
            // Forces an OK result. For example, closing with the title bar button would normally
            // give Cancel, but the caller sees OK here too.
            DialogResult = DialogResult.OK;
        }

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
        /// Builds the grid, its six columns, the buttons and the user panel. The Name values set
        /// here are the string keys that the handlers use for cell lookup.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DictionaryManagementDlg2));
            this.dataGridView_Dictionaries = new System.Windows.Forms.DataGridView();
            this.Dictionary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Provider = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.License = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DictionaryVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputLicenseObj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Done = new System.Windows.Forms.Button();
            this.button_License = new System.Windows.Forms.Button();
            this.button_GetLicense = new System.Windows.Forms.Button();
            this.button_ClearLicense = new System.Windows.Forms.Button();
            this.panel_UserBack = new System.Windows.Forms.Panel();
            this.button_ChangeUser = new System.Windows.Forms.Button();
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.label_User = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Dictionaries)).BeginInit();
            this.panel_UserBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_Dictionaries
            // 
            this.dataGridView_Dictionaries.AllowUserToAddRows = false;
            this.dataGridView_Dictionaries.AllowUserToDeleteRows = false;
            this.dataGridView_Dictionaries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Dictionaries.BackgroundColor = System.Drawing.SystemColors.Window;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Dictionaries.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dataGridView_Dictionaries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Dictionaries.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Dictionary,
            this.Provider,
            this.License,
            this.UserName,
            this.DictionaryVersion,
            this.InputLicenseObj});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Dictionaries.DefaultCellStyle = defaultCellStyle;
            this.dataGridView_Dictionaries.Location = new System.Drawing.Point(2, 79);
            this.dataGridView_Dictionaries.MultiSelect = false;
            this.dataGridView_Dictionaries.Name = "dataGridView_Dictionaries";
            this.dataGridView_Dictionaries.ReadOnly = true;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Dictionaries.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView_Dictionaries.RowHeadersVisible = false;
            this.dataGridView_Dictionaries.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Dictionaries.Size = new System.Drawing.Size(567, 334);
            this.dataGridView_Dictionaries.StandardTab = true;
            this.dataGridView_Dictionaries.TabIndex = 4;
            // 
            // Dictionary
            // 
            this.Dictionary.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Dictionary.HeaderText = "---Dictionary";
            this.Dictionary.Name = "Dictionary";
            this.Dictionary.ReadOnly = true;
            this.Dictionary.Width = 88;
            // 
            // Provider
            // 
            this.Provider.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Provider.HeaderText = "---Provider";
            this.Provider.Name = "Provider";
            this.Provider.ReadOnly = true;
            this.Provider.Width = 80;
            // 
            // License
            // 
            this.License.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.License.HeaderText = "---License type";
            this.License.Name = "License";
            this.License.ReadOnly = true;
            // 
            // UserName
            // 
            this.UserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.UserName.HeaderText = "---UserName";
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            // 
            // DictionaryVersion
            // 
            this.DictionaryVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DictionaryVersion.HeaderText = "---DictionaryVersion";
            this.DictionaryVersion.Name = "DictionaryVersion";
            this.DictionaryVersion.ReadOnly = true;
            // 
            // InputLicenseObj
            // 
            this.InputLicenseObj.HeaderText = "InputLicenseObj";
            this.InputLicenseObj.Name = "InputLicenseObj";
            this.InputLicenseObj.ReadOnly = true;
            this.InputLicenseObj.Visible = false;
            // 
            // button_Done
            // 
            this.button_Done.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Done.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Done.Location = new System.Drawing.Point(464, 419);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(105, 23);
            this.button_Done.TabIndex = 8;
            this.button_Done.Text = "---Done";
            this.button_Done.UseVisualStyleBackColor = true;
            this.button_Done.Click += new System.EventHandler(this.button_Done_Click);
            // 
            // button_License
            // 
            this.button_License.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_License.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_License.Location = new System.Drawing.Point(353, 419);
            this.button_License.Name = "button_License";
            this.button_License.Size = new System.Drawing.Size(105, 23);
            this.button_License.TabIndex = 7;
            this.button_License.Text = "---Add license";
            this.button_License.UseVisualStyleBackColor = true;
            this.button_License.Click += new System.EventHandler(this.button_License_Click);
            // 
            // button_GetLicense
            // 
            this.button_GetLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_GetLicense.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_GetLicense.Location = new System.Drawing.Point(2, 419);
            this.button_GetLicense.Name = "button_GetLicense";
            this.button_GetLicense.Size = new System.Drawing.Size(105, 23);
            this.button_GetLicense.TabIndex = 5;
            this.button_GetLicense.Text = "---Get license";
            this.button_GetLicense.UseVisualStyleBackColor = true;
            this.button_GetLicense.Click += new System.EventHandler(this.button_GetLicense_Click);
            // 
            // button_ClearLicense
            // 
            this.button_ClearLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ClearLicense.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_ClearLicense.Location = new System.Drawing.Point(242, 419);
            this.button_ClearLicense.Name = "button_ClearLicense";
            this.button_ClearLicense.Size = new System.Drawing.Size(105, 23);
            this.button_ClearLicense.TabIndex = 6;
            this.button_ClearLicense.Text = "---Clear license";
            this.button_ClearLicense.UseVisualStyleBackColor = true;
            this.button_ClearLicense.Click += new System.EventHandler(this.button_ClearLicense_Click);
            // 
            // panel_UserBack
            // 
            this.panel_UserBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_UserBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_UserBack.Controls.Add(this.button_ChangeUser);
            this.panel_UserBack.Controls.Add(this.textBox_UserName);
            this.panel_UserBack.Controls.Add(this.label_User);
            this.panel_UserBack.Location = new System.Drawing.Point(2, 3);
            this.panel_UserBack.Name = "panel_UserBack";
            this.panel_UserBack.Size = new System.Drawing.Size(567, 70);
            this.panel_UserBack.TabIndex = 0;
            // 
            // button_ChangeUser
            // 
            this.button_ChangeUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ChangeUser.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_ChangeUser.Location = new System.Drawing.Point(481, 23);
            this.button_ChangeUser.Name = "button_ChangeUser";
            this.button_ChangeUser.Size = new System.Drawing.Size(75, 23);
            this.button_ChangeUser.TabIndex = 3;
            this.button_ChangeUser.Text = "---Change";
            this.button_ChangeUser.UseVisualStyleBackColor = true;
            this.button_ChangeUser.Click += new System.EventHandler(this.button_ChangeUser_Click);
            // 
            // textBox_UserName
            // 
            this.textBox_UserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_UserName.Location = new System.Drawing.Point(9, 25);
            this.textBox_UserName.Name = "textBox_UserName";
            this.textBox_UserName.ReadOnly = true;
            this.textBox_UserName.Size = new System.Drawing.Size(466, 20);
            this.textBox_UserName.TabIndex = 2;
            this.textBox_UserName.WordWrap = false;
            // 
            // label_User
            // 
            this.label_User.AutoSize = true;
            this.label_User.Location = new System.Drawing.Point(9, 8);
            this.label_User.Name = "label_User";
            this.label_User.Size = new System.Drawing.Size(67, 13);
            this.label_User.TabIndex = 1;
            this.label_User.Text = "---User name";
            // 
            // DictionaryManagementDlg2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(571, 461);
            this.Controls.Add(this.panel_UserBack);
            this.Controls.Add(this.button_ClearLicense);
            this.Controls.Add(this.button_GetLicense);
            this.Controls.Add(this.button_License);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.dataGridView_Dictionaries);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(453, 495);
            this.Name = "DictionaryManagementDlg2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "---Dictionary Management";
            this.Load += new System.EventHandler(this.DictionaryManagementDlg2_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DictionaryManagementDlg2_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Dictionaries)).EndInit();
            this.panel_UserBack.ResumeLayout(false);
            this.panel_UserBack.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
