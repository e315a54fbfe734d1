/*
 * A modal settings dialog copies the hot key, startup mode and version-check options from the
 * shared AppSettings object into its controls, lets the user edit them, and can write them back.
 * The constructor builds the controls first, then loads them from the settings, then replaces the
 * placeholder "---" captions with text from TextManager. The chosen key is held in tmpHotKey, not
 * read back from the text box. The dialog never calls UpdateProperties itself, so edits reach
 * AppSettings only when the code that owns the dialog calls it.
 */
using System;
using System.Windows.Forms;
using EvteRo.Util;
using System.Drawing;

// プロパティ設定ダイアログ
namespace EvteRo.GUI
{
	public class PropertiesDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// The key that UpdateProperties saves. The text box only displays it, so this field is the
		/// value that counts.
		/// </summary>
		private Keys tmpHotKey;						// hot key 入力用テンポラリ領域
		private KeysConverter keysConverter;		// キーコードと文字コード変換用
		private System.ComponentModel.IContainer components;
		private GroupBox groupBox_HotKey;
		private Label label_HotKey;
		private CheckBox checkBox_HotKeyWin;
		private TextBox textBox_HotKey;
		private CheckBox checkBox_HotKeyShift;
		private CheckBox checkBox_HotKeyCtrl;
		private CheckBox checkBox_HotKeyAlt;
		private CheckBox checkBox_ActivateHotKey;
		private GroupBox groupBox_StartUp;
		private RadioButton radioButton_StartUpNormal;
		private RadioButton radioButton_StartUpTray;
		private RadioButton radioButton_StartUpMinimized;
		private Button cancelBtn;
		private Button okBtn;
		private CheckBox checkBox_HotKeyAutoCopy;
		private GroupBox groupBox_CheckForNewerVersion;
		private CheckBox checkBox_CheckForNewerVersion;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PropertiesDlg()
		{
			// Created before InitializeDialog, which uses it to show the stored key as text.
			keysConverter = new KeysConverter();		// hot key用文字コード →文字列変換用

			InitializeComponent();
			InitializeDialog();
			SetTexts();
		}


		/// <summary>
		/// ダイアログボックス初期設定
		/// </summary>
		private void InitializeDialog()
		{
			AppSettings appSet = AppSettings.GetAppSettings();

			// The modifiers are packed as bit flags: Alt 0x1, Ctrl 0x2, Shift 0x4, Win 0x8. For
			// example, a stored value of 0x6 checks Ctrl and Shift. UpdateProperties rebuilds the
			// value with the same layout.
			int nAlt = appSet.HotKeyModifiers & 0x1;
			int nCtrl = appSet.HotKeyModifiers & 0x2;
			int nShift = appSet.HotKeyModifiers & 0x4;
			int nWin = appSet.HotKeyModifiers & 0x8;

			// checkbutton
			this.checkBox_ActivateHotKey.Checked = appSet.UseHotKey;
			this.checkBox_HotKeyAlt.Checked = (nAlt > 0);
			this.checkBox_HotKeyCtrl.Checked = (nCtrl > 0);
			this.checkBox_HotKeyShift.Checked = (nShift > 0);
			this.checkBox_HotKeyWin.Checked = (nWin > 0);

			// hot key
			this.textBox_HotKey.Text = this.keysConverter.ConvertToString(appSet.HotKey);
			this.tmpHotKey = appSet.HotKey;

			this.checkBox_HotKeyAutoCopy.Checked = appSet.HotKeyAutoCopy;

			// startup
			this.radioButton_StartUpMinimized.Checked = false;
			this.radioButton_StartUpNormal.Checked = false;
			this.radioButton_StartUpTray.Checked = false;

			if (appSet.AppStartUpMode == StartUpMode.TRAY)
			{
				this.radioButton_StartUpTray.Checked = true;
			}
			else if (appSet.AppStartUpMode == StartUpMode.MINIMIZED)
			{
				this.radioButton_StartUpMinimized.Checked = true;
			}
			else
			{
				this.radioButton_StartUpNormal.Checked = true;
			}

			// check new version in startup
			this.checkBox_CheckForNewerVersion.Checked = appSet.CheckForNewerVersion;
		}


		/// <summary>
		/// ダイアログに使用するテキストをテキストマネージャにストックしているテキストに変更
		/// </summary>
		private void SetTexts()
		{
			TextManager tManager = TextManager.GetInstance();

			// Only captions change here. The checked states set by InitializeDialog are left as
			// they are.
			Text = tManager.GetText("TXT_PROP_CAPTION");

			this.checkBox_ActivateHotKey.Text = tManager.GetText("TXT_PROP_HOTKEY_ACTIVATE");
			this.checkBox_HotKeyAlt.Text = tManager.GetText("TXT_PROP_HOTKEY_ALT");
			this.checkBox_HotKeyCtrl.Text = tManager.GetText("TXT_PROP_HOTKEY_CTRL");
			this.checkBox_HotKeyShift.Text = tManager.GetText("TXT_PROP_HOTKEY_SHIFT");
			this.checkBox_HotKeyWin.Text = tManager.GetText("TXT_PROP_HOTKEY_WIN");
			this.checkBox_HotKeyAutoCopy.Text = tManager.GetText("TXT_PROP_HOTKEY_AUTOCOPY");
			this.label_HotKey.Text = tManager.GetText("TXT_PROP_HOTKEY_LABEL");
			this.groupBox_HotKey.Text = tManager.GetText("TXT_PROP_GB_HOTKEY");

			this.groupBox_StartUp.Text = tManager.GetText("TXT_PROP_GB_STARTUP");
			this.radioButton_StartUpMinimized.Text = tManager.GetText("TXT_PROP_RB_STARTUP_MINI");
			this.radioButton_StartUpNormal.Text = tManager.GetText("TXT_PROP_RB_STARTUP_NORMAL");
			this.radioButton_StartUpTray.Text = tManager.GetText("TXT_PROP_RB_STARTUP_TRAY");

			this.okBtn.Text = tManager.GetText("TXT_BUTTON_OK");
			this.cancelBtn.Text = tManager.GetText("TXT_BUTTON_CANCEL");

			this.groupBox_CheckForNewerVersion.Text = tManager.GetText("TXT_PROP_GB_STARTUP_CHECK");
			this.checkBox_CheckForNewerVersion.Text = tManager.GetText("TXT_PROP_STARTUP_CHECK");
		}

		/// <summary>
		/// プロパティ設定ダイアログに設定されている内容をプロパティの設定内容に反映します。
		/// </summary>
		public void UpdateProperties()
		{
			AppSettings appSet = AppSettings.GetAppSettings();

			// hotkey
			appSet.UnregisterHotKey();
			appSet.UseHotKey = this.checkBox_ActivateHotKey.Checked;
			appSet.HotKey = tmpHotKey;

			// Each checked box adds its own bit. For example, Alt plus Win gives 0x1 + 0x8 = 0x9.
			int nModifiers = 0;
			nModifiers += this.checkBox_HotKeyAlt.Checked ? 0x1 : 0x0;
			nModifiers += this.checkBox_HotKeyCtrl.Checked ? 0x2 : 0x0;
			nModifiers += this.checkBox_HotKeyShift.Checked ? 0x4 : 0x0;
			nModifiers += this.checkBox_HotKeyWin.Checked ? 0x8 : 0x0;
			appSet.HotKeyModifiers = nModifiers;

			appSet.HotKeyAutoCopy = this.checkBox_HotKeyAutoCopy.Checked;

			// Registration is skipped when the feature is off or no key is set. Any failure is
			// swallowed, so the settings keep the new values while no hot key is registered.
			try
			{
				if (appSet.UseHotKey && appSet.HotKey != Keys.None)
				{
					appSet.RegisterHotKey(appSet.HotKeyModifiers, appSet.HotKey);
				}
			}
			catch (Exception)
			{
				// ここでエラー吐いても仕方が無い
			}

			// startup mode
			if (this.radioButton_StartUpTray.Checked)
			{
				// The buttons are tested in the order Tray, Minimized, Normal. If none is checked,
				// the mode becomes NORMAL.
				appSet.AppStartUpMode = StartUpMode.TRAY;
			}
			else if (this.radioButton_StartUpMinimized.Checked)
			{
				appSet.AppStartUpMode = StartUpMode.MINIMIZED;
			}
			else
			{
				 appSet.AppStartUpMode = StartUpMode.NORMAL;
			}

			appSet.CheckForNewerVersion = this.checkBox_CheckForNewerVersion.Checked;
		}


		/// <summary>
		///  hot key TextBox用キーダウンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBox_HotKey_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyCode excludes the modifier flags, so Ctrl+A records only A and the modifiers come
			// from the check boxes. Pressing a modifier key alone records that key itself. Setting
			// Handled stops the text box from processing the key further.
			this.textBox_HotKey.Text = this.keysConverter.ConvertToString(e.KeyCode);
			this.tmpHotKey = e.KeyCode;

			e.Handled = true;
		}


		/// <summary>
		/// okBtnクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void okBtn_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the modal dialog and reports OK to the caller.
			this.DialogResult = DialogResult.OK;
		}


		/// <summary>
		/// cancelBtnクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			// Reports Cancel. Nothing has been written to AppSettings at this point, so the stored
			// settings stay as they were.
			this.DialogResult = DialogResult.Cancel;
		}


		/// <summary>
		/// 使用されているリソースに後始末をします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit dispose, not on the finalizer path.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesDlg));
			this.groupBox_HotKey = new System.Windows.Forms.GroupBox();
			this.checkBox_HotKeyAutoCopy = new System.Windows.Forms.CheckBox();
			this.label_HotKey = new System.Windows.Forms.Label();
			this.checkBox_HotKeyWin = new System.Windows.Forms.CheckBox();
			this.textBox_HotKey = new System.Windows.Forms.TextBox();
			this.checkBox_HotKeyShift = new System.Windows.Forms.CheckBox();
			this.checkBox_HotKeyCtrl = new System.Windows.Forms.CheckBox();
			this.checkBox_HotKeyAlt = new System.Windows.Forms.CheckBox();
			this.checkBox_ActivateHotKey = new System.Windows.Forms.CheckBox();
			this.groupBox_StartUp = new System.Windows.Forms.GroupBox();
			this.radioButton_StartUpTray = new System.Windows.Forms.RadioButton();
			this.radioButton_StartUpMinimized = new System.Windows.Forms.RadioButton();
			this.radioButton_StartUpNormal = new System.Windows.Forms.RadioButton();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.okBtn = new System.Windows.Forms.Button();
			this.groupBox_CheckForNewerVersion = new System.Windows.Forms.GroupBox();
			this.checkBox_CheckForNewerVersion = new System.Windows.Forms.CheckBox();
			this.groupBox_HotKey.SuspendLayout();
			this.groupBox_StartUp.SuspendLayout();
			this.groupBox_CheckForNewerVersion.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_HotKey
			// 
			this.groupBox_HotKey.Controls.Add(this.checkBox_HotKeyAutoCopy);
			this.groupBox_HotKey.Controls.Add(this.label_HotKey);
			this.groupBox_HotKey.Controls.Add(this.checkBox_HotKeyWin);
			this.groupBox_HotKey.Controls.Add(this.textBox_HotKey);
			this.groupBox_HotKey.Controls.Add(this.checkBox_HotKeyShift);
			this.groupBox_HotKey.Controls.Add(this.checkBox_HotKeyCtrl);
			this.groupBox_HotKey.Controls.Add(this.checkBox_HotKeyAlt);
			this.groupBox_HotKey.Controls.Add(this.checkBox_ActivateHotKey);
			this.groupBox_HotKey.Location = new System.Drawing.Point(12, 12);
			this.groupBox_HotKey.Name = "groupBox_HotKey";
			this.groupBox_HotKey.Size = new System.Drawing.Size(490, 96);
			this.groupBox_HotKey.TabIndex = 10;
			this.groupBox_HotKey.TabStop = false;
			this.groupBox_HotKey.Text = "---Hot key";
			// 
			// checkBox_HotKeyAutoCopy
			// 
			this.checkBox_HotKeyAutoCopy.AutoSize = true;
			this.checkBox_HotKeyAutoCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox_HotKeyAutoCopy.Location = new System.Drawing.Point(10, 67);
			this.checkBox_HotKeyAutoCopy.Name = "checkBox_HotKeyAutoCopy";
			this.checkBox_HotKeyAutoCopy.Size = new System.Drawing.Size(130, 18);
			this.checkBox_HotKeyAutoCopy.TabIndex = 7;
			this.checkBox_HotKeyAutoCopy.Text = "---Activate auto copy";
			this.checkBox_HotKeyAutoCopy.UseVisualStyleBackColor = true;
			// 
			// label_HotKey
			// 
			this.label_HotKey.AutoSize = true;
			this.label_HotKey.Location = new System.Drawing.Point(291, 23);
			this.label_HotKey.Name = "label_HotKey";
			this.label_HotKey.Size = new System.Drawing.Size(34, 13);
			this.label_HotKey.TabIndex = 6;
			this.label_HotKey.Text = "---Key";
			// 
			// checkBox_HotKeyWin
			// 
			this.checkBox_HotKeyWin.AutoSize = true;
			this.checkBox_HotKeyWin.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox_HotKeyWin.Location = new System.Drawing.Point(202, 44);
			this.checkBox_HotKeyWin.Name = "checkBox_HotKeyWin";
			this.checkBox_HotKeyWin.Size = new System.Drawing.Size(85, 18);
			this.checkBox_HotKeyWin.TabIndex = 4;
			this.checkBox_HotKeyWin.Text = "---Windows";
			this.checkBox_HotKeyWin.UseVisualStyleBackColor = true;
			// 
			// textBox_HotKey
			// 
			this.textBox_HotKey.BackColor = System.Drawing.SystemColors.Window;
			this.textBox_HotKey.CausesValidation = false;
			this.textBox_HotKey.Location = new System.Drawing.Point(294, 42);
			this.textBox_HotKey.Name = "textBox_HotKey";
			this.textBox_HotKey.ReadOnly = true;
			this.textBox_HotKey.ShortcutsEnabled = false;
			this.textBox_HotKey.Size = new System.Drawing.Size(81, 20);
			this.textBox_HotKey.TabIndex = 5;
			this.textBox_HotKey.WordWrap = false;
			this.textBox_HotKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_HotKey_KeyDown);
			// 
			// checkBox_HotKeyShift
			// 
			this.checkBox_HotKeyShift.AutoSize = true;
			this.checkBox_HotKeyShift.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox_HotKeyShift.Location = new System.Drawing.Point(70, 44);
			this.checkBox_HotKeyShift.Name = "checkBox_HotKeyShift";
			this.checkBox_HotKeyShift.Size = new System.Drawing.Size(62, 18);
			this.checkBox_HotKeyShift.TabIndex = 2;
			this.checkBox_HotKeyShift.Text = "---Shift";
			this.checkBox_HotKeyShift.UseVisualStyleBackColor = true;
			// 
			// checkBox_HotKeyCtrl
			// 
			this.checkBox_HotKeyCtrl.AutoSize = true;
			this.checkBox_HotKeyCtrl.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox_HotKeyCtrl.Location = new System.Drawing.Point(139, 44);
			this.checkBox_HotKeyCtrl.Name = "checkBox_HotKeyCtrl";
			this.checkBox_HotKeyCtrl.Size = new System.Drawing.Size(56, 18);
			this.checkBox_HotKeyCtrl.TabIndex = 3;
			this.checkBox_HotKeyCtrl.Text = "---Ctrl";
			this.checkBox_HotKeyCtrl.UseVisualStyleBackColor = true;
			// 
			// checkBox_HotKeyAlt
			// 
			this.checkBox_HotKeyAlt.AutoSize = true;
			this.checkBox_HotKeyAlt.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox_HotKeyAlt.Location = new System.Drawing.Point(10, 44);
			this.checkBox_HotKeyAlt.Name = "checkBox_HotKeyAlt";
			this.checkBox_HotKeyAlt.Size = new System.Drawing.Size(53, 18);
			this.checkBox_HotKeyAlt.TabIndex = 1;
			this.checkBox_HotKeyAlt.Text = "---Alt";
			this.checkBox_HotKeyAlt.UseVisualStyleBackColor = true;
			// 
			// checkBox_ActivateHotKey
			// 
			this.checkBox_ActivateHotKey.AutoSize = true;
			this.checkBox_ActivateHotKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox_ActivateHotKey.Location = new System.Drawing.Point(10, 18);
			this.checkBox_ActivateHotKey.Name = "checkBox_ActivateHotKey";
			this.checkBox_ActivateHotKey.Size = new System.Drawing.Size(118, 18);
			this.checkBox_ActivateHotKey.TabIndex = 0;
			this.checkBox_ActivateHotKey.Text = "---Activate hot key";
			this.checkBox_ActivateHotKey.UseVisualStyleBackColor = true;
			// 
			// groupBox_StartUp
			// 
			this.groupBox_StartUp.Controls.Add(this.radioButton_StartUpTray);
			this.groupBox_StartUp.Controls.Add(this.radioButton_StartUpMinimized);
			this.groupBox_StartUp.Controls.Add(this.radioButton_StartUpNormal);
			this.groupBox_StartUp.Location = new System.Drawing.Point(12, 114);
			this.groupBox_StartUp.Name = "groupBox_StartUp";
			this.groupBox_StartUp.Size = new System.Drawing.Size(490, 93);
			this.groupBox_StartUp.TabIndex = 11;
			this.groupBox_StartUp.TabStop = false;
			this.groupBox_StartUp.Text = "---StartUp";
			// 
			// radioButton_StartUpTray
			// 
			this.radioButton_StartUpTray.AutoSize = true;
			this.radioButton_StartUpTray.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_StartUpTray.Location = new System.Drawing.Point(10, 65);
			this.radioButton_StartUpTray.Name = "radioButton_StartUpTray";
			this.radioButton_StartUpTray.Size = new System.Drawing.Size(96, 18);
			this.radioButton_StartUpTray.TabIndex = 2;
			this.radioButton_StartUpTray.TabStop = true;
			this.radioButton_StartUpTray.Text = "---StartUp tray";
			this.radioButton_StartUpTray.UseVisualStyleBackColor = true;
			// 
			// radioButton_StartUpMinimized
			// 
			this.radioButton_StartUpMinimized.AutoSize = true;
			this.radioButton_StartUpMinimized.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_StartUpMinimized.Location = new System.Drawing.Point(10, 42);
			this.radioButton_StartUpMinimized.Name = "radioButton_StartUpMinimized";
			this.radioButton_StartUpMinimized.Size = new System.Drawing.Size(124, 18);
			this.radioButton_StartUpMinimized.TabIndex = 1;
			this.radioButton_StartUpMinimized.TabStop = true;
			this.radioButton_StartUpMinimized.Text = "---StartUp minimized";
			this.radioButton_StartUpMinimized.UseVisualStyleBackColor = true;
			// 
			// radioButton_StartUpNormal
			// 
			this.radioButton_StartUpNormal.AutoSize = true;
			this.radioButton_StartUpNormal.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButton_StartUpNormal.Location = new System.Drawing.Point(10, 19);
			this.radioButton_StartUpNormal.Name = "radioButton_StartUpNormal";
			this.radioButton_StartUpNormal.Size = new System.Drawing.Size(110, 18);
			this.radioButton_StartUpNormal.TabIndex = 0;
			this.radioButton_StartUpNormal.TabStop = true;
			this.radioButton_StartUpNormal.Text = "---StartUp normal";
			this.radioButton_StartUpNormal.UseVisualStyleBackColor = true;
			// 
			// cancelBtn
			// 
			this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cancelBtn.Location = new System.Drawing.Point(427, 281);
			this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(75, 23);
			this.cancelBtn.TabIndex = 13;
			this.cancelBtn.Text = "---Cancel";
			this.cancelBtn.UseVisualStyleBackColor = true;
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// okBtn
			// 
			this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.okBtn.Location = new System.Drawing.Point(344, 281);
			this.okBtn.Margin = new System.Windows.Forms.Padding(4);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(75, 23);
			this.okBtn.TabIndex = 12;
			this.okBtn.Text = "---OK";
			this.okBtn.UseVisualStyleBackColor = true;
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// groupBox_CheckForNewerVersion
			// 
			this.groupBox_CheckForNewerVersion.Controls.Add(this.checkBox_CheckForNewerVersion);
			this.groupBox_CheckForNewerVersion.Location = new System.Drawing.Point(12, 213);
			this.groupBox_CheckForNewerVersion.Name = "groupBox_CheckForNewerVersion";
			this.groupBox_CheckForNewerVersion.Size = new System.Drawing.Size(490, 49);
			this.groupBox_CheckForNewerVersion.TabIndex = 14;
			this.groupBox_CheckForNewerVersion.TabStop = false;
			this.groupBox_CheckForNewerVersion.Text = "---Startup check";
			// 
			// checkBox_CheckForNewerVersion
			// 
			this.checkBox_CheckForNewerVersion.AutoSize = true;
			this.checkBox_CheckForNewerVersion.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox_CheckForNewerVersion.Location = new System.Drawing.Point(10, 19);
			this.checkBox_CheckForNewerVersion.Name = "checkBox_CheckForNewerVersion";
			this.checkBox_CheckForNewerVersion.Size = new System.Drawing.Size(209, 18);
			this.checkBox_CheckForNewerVersion.TabIndex = 0;
			this.checkBox_CheckForNewerVersion.Text = "---Check for newer version on start up";
			this.checkBox_CheckForNewerVersion.UseVisualStyleBackColor = true;
			// 
			// PropertiesDlg
			// 
			this.AcceptButton = this.okBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.cancelBtn;
			this.ClientSize = new System.Drawing.Size(514, 317);
			this.Controls.Add(this.groupBox_CheckForNewerVersion);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.groupBox_StartUp);
			this.Controls.Add(this.groupBox_HotKey);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PropertiesDlg";
			this.Text = "---Properties";
			this.groupBox_HotKey.ResumeLayout(false);
			this.groupBox_HotKey.PerformLayout();
			this.groupBox_StartUp.ResumeLayout(false);
			this.groupBox_StartUp.PerformLayout();
			this.groupBox_CheckForNewerVersion.ResumeLayout(false);
			this.groupBox_CheckForNewerVersion.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
