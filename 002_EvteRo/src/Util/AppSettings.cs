/*
 * Holds the program's global settings in one instance, reads them from a UTF-8 key=value ini file,
 * writes them back, and wraps registration of a system-wide hot key. Initialize passes each file
 * line through LoadIniFile, which lowercases the key and hands it to SetValue. SetValue sends each
 * key to a parser that turns the text into a typed field, or forwards it to the dictionary manager
 * or ScanRules. SaveSettings backs up the file and rewrites one line per setting.
 * GetLangIdBeforeInit reads only the menu language and throws once Initialize has run, and the hot
 * key calls need InitializeHotKey first.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System;
using System.IO;
using EvteRo.Common.Util;
using EvteRo.Dictionaries;
using System.Diagnostics;

/*
 * All settings in the .ini files
 */

namespace EvteRo.Util {
	/*
     * all global settings.
     * singleton.
     */
	class AppSettings {
		/// <summary>
		/// Window handle and hot key id stored by InitializeHotKey and passed to every
		/// RegisterHotKey and UnregisterHotKey call; p_hotkeyregistered records the outcome of the
		/// last register or unregister.
		/// </summary>
		private IntPtr p_hWnd = IntPtr.Zero;
		private bool p_hotkeyregistered = false;
		private int p_id = 0;

		private String functionButtonString = "";
		private float fontSize = 10f;
		private bool playSound = false;
		private Constants.TextLanguage menuLangId = Constants.TextLanguage.EN;
		private String userName = "";
		private bool flashCardShowScore = false;
		private bool useHotkey = false;
		/// <summary>
		/// Defaults used when the ini file is missing or lacks the key; the modifier mask is kept
		/// as a plain int because it is stored and read back as a number.
		/// </summary>
		private Keys hotkey = Keys.D;
		private int hotkeyModifiers = (int)(KeyModifiers.Control | KeyModifiers.Shift);
		private bool hotKeyAutoCopy = false;
		private bool enableDebugOutput = false;
		private StartUpMode appStartUpMode = StartUpMode.NORMAL;
		private String fcsLastGame = "";
		private bool fcsLastGameReverseMode = false;

		private bool checkForNewerVersion = true;
        private String urlBase = "http://www.dictionary-updates.example";

        /// <summary>
        /// Default of 50, also restored by SetMaxNoOfTranslations when the stored text is not a
        /// valid integer.
        /// </summary>
        private Int32 preferredMaxNoOfTranslationsToDisplay = 50;

		/// <summary>
		/// Created eagerly by the static initializer, so GetAppSettings always returns the same
		/// object and the settings start at the field defaults until Initialize runs.
		/// </summary>
		private static AppSettings instance = new AppSettings();
		/// <summary>
		/// Static so the static GetLangIdBeforeInit can see it; set only at the end of Initialize.
		/// </summary>
		private static bool p_initialized = false;

        /*
         * hide constructor
         */
        private AppSettings() {
        }

        /*
         * return the one and only instance of this object.
         * @return the instance
         */
		public static AppSettings GetAppSettings() {
			return instance;
		}

		public bool PlaySound {
			get { return playSound; }
			set { this.playSound = value; }
		}

		public string FunctionButtonString {
			get { return functionButtonString; }
			set { this.functionButtonString = value; }
		}

		public float FontSize {
			get { return fontSize; }
			set { this.fontSize = value; }
		}

		public Constants.TextLanguage MenuLangId {
			get { return menuLangId; }
			set { this.menuLangId = value; }
		}

		public bool FlashCardShowScore {
			get { return flashCardShowScore; }
			set { this.flashCardShowScore = value; }
		}

		public string UserName {
			get { return userName; }
			set { this.userName = value; }
		}

		public bool UseHotKey {
			get { return useHotkey; }
			set { this.useHotkey = value; }
		}

		public Keys HotKey {
			get { return hotkey; }
			set { hotkey = value; }
		}

		public int HotKeyModifiers {
			get { return hotkeyModifiers; }
			set { hotkeyModifiers = value; }
		}

		public bool HotKeyAutoCopy {
			get { return hotKeyAutoCopy; }
			set { hotKeyAutoCopy = value; }
		}

		public bool EnableDebugOutput {
			get { return enableDebugOutput; }
			set { enableDebugOutput = value; }
		}

		public StartUpMode AppStartUpMode {
			get { return appStartUpMode; }
			set { appStartUpMode = value; }
		}

		public String FCSLastGame {
			get { return fcsLastGame; }
			set { this.fcsLastGame = value; }
		}

		public bool FCSLastGameReverseMode {
			get { return fcsLastGameReverseMode; }
			set { this.fcsLastGameReverseMode = value; }
		}

		public bool CheckForNewerVersion {
			get { return checkForNewerVersion; }
			set { checkForNewerVersion = value; }
		}

		public string URLBase {
			get { return urlBase; }
			set { urlBase = value; }
		}

        public Int32 PreferredMaxNoOfTranslationsToDisplay
        {
            get { return preferredMaxNoOfTranslationsToDisplay; }
            set { preferredMaxNoOfTranslationsToDisplay = value; }
        }
        

        /*
         * load the settings from the settings file.
         * @param fileName the file name to load
         */
        private void LoadIniFile(String fileName) {
            // The whole file is read at once; a missing or unreadable file throws here, and
            // Initialize catches that.
            String[] textArray = File.ReadAllLines(fileName, Encoding.UTF8);
            char[] delim = { '=' };
            string[] a;
            foreach (String text in textArray)
            {
                // Splitting with a count of 2 keeps any further '=' in the value, so "a=b=c" gives
                // key "a" and value "b=c"; lines without '=' produce one element and are skipped.
                a = text.Split(delim, 2);
                if (a.Length == 2) {
                    String key = a[0];
                    // Comment lines start with '#', ';' or "rem" (any case) and are ignored even
                    // if they contain '='.
                    if (!key.StartsWith("#") && !key.ToLower().StartsWith("rem") && !key.StartsWith(";")) {
                        String value = a[1];
                        // Only the key is lowercased and trimmed so it matches the lowercase cases
                        // in SetValue; the value is passed untouched and each parser decides
                        // whether to trim it.
                        key = key.ToLower().Trim();
                        // An exception thrown by a parser, such as the int conversion for
                        // hotkeymodifiers, leaves this loop, so later lines are not applied and
                        // Initialize reacts as for a failed read.
                        this.SetValue(key, value);
                    }
                }
            }//loop 
        }

        /*
         * load the settings.
         */
		public void Initialize() {
			// With a file present, settings come from it; without one, only the menu language is
			// derived from the system and everything else keeps its field default.
			if (File.Exists(UserData.GetUserIniFilePath())) {
				//load and set
				try {
                    LoadIniFile(UserData.GetUserIniFilePath());
				} catch (Exception e) {
					this.Log("Exception: " + e);
					TextManager textManager = TextManager.GetInstance();
					String msg = textManager.GetText("TXT_ERR_MSG_LOAD_INI_BACKUP");
					String caption = textManager.GetText("TXT_ERR_MSG_CAPTION");
					// Settings applied before the failure are kept; choosing Yes loads the backup
					// on top of them, and a failure there is only logged.
					DialogResult dialog = MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					if (DialogResult.Yes == dialog) {
						//load backup
						try {
							LoadIniFile(UserData.GetUserBackupIniFilePath());
						} catch (Exception backupException) {
							this.Log("Exception: " + backupException);
						}
					}
				}
			} else {
				//set the initial language according the the system language
				InputLanguage ipl = Application.CurrentInputLanguage;
				// The two-letter code of the current input language picks the menu language, for
				// example "de" gives DE, while any code SetMenuLangId does not list, such as "ja",
				// gives EN.
				String lang = ipl.Culture.TwoLetterISOLanguageName;
				SetMenuLangId(lang);
			}

			// Reached whether loading succeeded, failed or the file was missing; from now on
			// GetLangIdBeforeInit throws.
			p_initialized = true;
		}

		public void SaveSettings() {
			System.IO.FileInfo fileInfo = null;
			System.IO.FileStream stream = null;
			System.IO.StreamWriter writer = null;
			String var = null;
			
			// Any failure in the outer steps, such as opening the file, is logged rather than
			// thrown, so a failed save never stops the caller.
			try {
				fileInfo = new System.IO.FileInfo(UserData.GetUserIniFilePath());

				//backup
				try {
					if (fileInfo.Exists) {
						fileInfo.CopyTo(UserData.GetUserBackupIniFilePath(), true);
					}
				} catch (Exception e) {
					this.Log("Cannot create backup ini file: " + e);
				}

                // FileMode.Create truncates an existing file, so a line no longer written here
                // disappears from the file.
                stream = fileInfo.Open(System.IO.FileMode.Create);
                writer = new System.IO.StreamWriter(stream, Encoding.UTF8);

				
				// Each setting is written in its own try block so that one failing getter, for
				// example the dictionary manager or ScanRules, only drops that line and the rest
				// are still saved.
				try {
					// Booleans are written as "True" or "False"; the readers accept these, the
					// ToLower-based ones because they compare with "true".
					var = "EnableDebugOutput=" + EnableDebugOutput;
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "UserName=" + UserName;
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "PlaySound=" + PlaySound;
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "ActiveDictionaries=" + GetActiveDictionariesStr();
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "DictionariesOrder=" + GetDictionariesOrderStr();
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "DisplayFontSize=" + FontSize.ToString();
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "MenuLangId=" + GetMenuLangIdStr();
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "UseHotKey=" + UseHotKey;
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					// The key is written by its Keys name, which SetHotKey reads back.
					var = "HotKey=" + HotKey;
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "HotKeyModifiers=" + HotKeyModifiers;
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "HotKeyAutoCopy=" + HotKeyAutoCopy;
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "StartUpMode=" + GetStartUpMode();
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "FlashCardStackLastGame=" + FCSLastGame;
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "FlashCardStackLastGameReverseMode=" + FCSLastGameReverseMode;
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "FlashCardShowScore=" + flashCardShowScore;
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "CheckForNewerVersion=" + CheckForNewerVersion;
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "URLBase=" + URLBase;
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					var = "MaxNoOfTranslations=" + PreferredMaxNoOfTranslationsToDisplay;
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}

				try {
					// The scan rules are serialized by ScanRules and read back by
					// ScanRules.SetScanRules through the "scanrules" case in SetValue.
					var = "ScanRules=" + ScanRules.GetInstance().GetScanRulesAsString();
					writer.WriteLine(var);
				} catch (Exception e) {
					this.Log(e.Message);
				}
			} catch (Exception e) {
				this.Log("Cannot write settings file: " + e);
			} finally {
				// Flushing and closing the writer here also closes the underlying stream and runs
				// even when a write failed.
				if (writer != null) {
					writer.Flush();
					writer.Close();
				}
			}
		}

		//normal, minimized, tray
		private String GetStartUpMode() {
			// Starts at "normal", so any mode other than MINIMIZED or TRAY is saved as "normal";
			// SetAppStartUpMode maps these three words back.
			String str = "normal";
			if (StartUpMode.MINIMIZED == AppStartUpMode) {
				str = "minimized";
			} else if (StartUpMode.TRAY == AppStartUpMode) {
				str = "tray";
			}

			return str;
		}

		private String GetMenuLangIdStr() {
			String str;

			// Produces the same two-letter codes SetMenuLangId and GetLangIdBeforeInit accept, so
			// the language survives a save and reload; any other value is saved as "en".
			switch (MenuLangId) {
				case Constants.TextLanguage.SV:
					str = "sv";
					break;
				case Constants.TextLanguage.FR:
					str = "fr";
					break;
				case Constants.TextLanguage.DE:
					str = "de";
					break;
				case Constants.TextLanguage.ES:
					str = "es";
					break;
				case Constants.TextLanguage.IT:
					str = "it";
					break;
				default:
					//EN
					str = "en";
					break;
			}
			return str;
		}

		/// <summary>
		/// Joins the dictionary keys in manager order with '$', for example keys A, B and C give
		/// "A$B$C" and an empty list gives "".
		/// </summary>
		public String GetDictionariesOrderStr() {
			String str = "";
			EvteRoManager dmgr = EvteRoManager.GetInstance();
			IList<EvteRoKey> orderList = dmgr.GetDictionariesOrder();
			// Despite its name, the flag turns true after the first key is written, so a '$' is
			// placed before every key except the first.
			bool first = false;
			foreach (EvteRoKey obj in orderList) {
				if (first) {
					str += "$";
				} else {
					first = true;
				}
				str += obj.ToString();
			}
			return str;
		}

		/// <summary>
		/// Same '$'-joined format as GetDictionariesOrderStr but listing only active dictionaries;
		/// SetActiveDictionariesStr reads it back.
		/// </summary>
		public String GetActiveDictionariesStr() {
			String str = "";
			EvteRoManager dmgr = EvteRoManager.GetInstance();
			IList<EvteRoObj> activeList = dmgr.GetAllActiveDictionaries();
			bool first = false;
			foreach (EvteRoObj obj in activeList) {
				if (first) {
					str += "$";
				} else {
					first = true;
				}
				str += obj.GetKey().ToString();
			}
			return str;
		}

		/*
         * set the value in the setting with the value in the specified key.
         * for valid keys and values see the settings file; the key is
         * expected in lower case.
         */
		private void SetValue(String key, String value) {
			// Unknown keys fall to the default case and are ignored, so an ini file may hold keys
			// this code does not know.
			switch (key) {
				case "enabledebugoutput":
					this.SetEnableDebugOutput(value);
					break;
				case "username":
					this.SetUserName(value);
					break;
				case "playsound":
					this.SetSound(value);
					break;
				case "activedictionaries":
					this.SetActiveDictionariesStr(value);
					break;
				case "dictionariesorder":
					this.SetDictionariesOrder(value);
					break;
				case "displayfontsize":
					this.SetDisplayFontSize(value);
					break;
				case "menulangid":
					this.SetMenuLangId(value);
					break;
				case "flashcardshowscore":
					this.SetFlashCardShowScore(value);
					break;
				case "flashcardstacklastgame":
					this.SetFlashCardStackLastGame(value);
					break;
				case "flashcardstacklastgamereversemode":
					this.SetFlashCardStackLastGameReverseMode(value);
					break;
				case "usehotkey":
					this.SetUseHotKey(value);
					break;
				case "hotkey":
					this.SetHotKey(value);
					break;
				case "hotkeymodifiers":
					// Converted directly without a try, so non-numeric text throws out of SetValue
					// and aborts the rest of LoadIniFile.
					this.HotKeyModifiers = System.Convert.ToInt32(value);
					break;
				case "hotkeyautocopy":
					this.SetHotKeyAutoCopy(value);
					break;
				case "startupmode":
					this.SetAppStartUpMode(value);
					break;
				case "checkfornewerversion":
					this.SetCheckForNewerVersion(value);
					break;
                case "urlbase":
                    this.SetURLBase(value);
                    break;
                case "maxnooftranslations":
                    this.SetMaxNoOfTranslations(value);
                    break;
				case "scanrules":
					ScanRules.GetInstance().SetScanRules(value);
					break;
				default:
					break;
			}
		}

		private void SetURLBase(String value) {
			// An empty or missing value keeps the current base address instead of clearing it.
			if (value != null && value.Length > 0) {
				this.URLBase = value.Trim();
			}
		}

		private void SetAppStartUpMode(String value) {
			if (value != null && value.Length > 0) {
				// Trimmed and lowercased first, so " Tray " selects TRAY; any other non-empty word
				// selects NORMAL, while an empty value leaves the mode unchanged.
				value = value.Trim().ToLower();
				if ("tray" == value) {
					this.AppStartUpMode = StartUpMode.TRAY;
				} else if ("minimized" == value) {
					this.AppStartUpMode = StartUpMode.MINIMIZED;
				} else {
					this.AppStartUpMode = StartUpMode.NORMAL;
				}
			}
		}

		private void SetEnableDebugOutput(String value) {
			try {
				// Convert.ToBoolean accepts "true" or "false" in any case but not "1", which
				// throws and turns debug output off.
				EnableDebugOutput = System.Convert.ToBoolean(value);
			} catch {
				EnableDebugOutput = false;
			}
		}

		private void SetHotKey(String value) {
			try {
				// Any Keys name (such as "D" or "F8") is converted; a failed conversion sets Keys.None.
				if (value != null) {
					KeysConverter kc = new KeysConverter();
					hotkey = (Keys)kc.ConvertFromString(value);
				}
			} catch {
				hotkey = Keys.None;
			}
		}

		private void SetUseHotKey(String value) {
			if (value != null) {
                String lowerValue = value.ToLower();
				// Only "true" or "1" in any case enable the setting; any other text disables it,
				// and null leaves it unchanged. The other flag parsers below follow the same rule.
				if (lowerValue.Equals("true") || lowerValue.Equals("1")) {
					this.useHotkey = true;
				} else {
					this.useHotkey = false;
				}
			}
		}

		private void SetHotKeyAutoCopy(String value) {
			if (value != null) {
				String lowerValue = value.ToLower();
				if (lowerValue.Equals("true") || lowerValue.Equals("1")) {
					this.hotKeyAutoCopy = true;
				} else {
					this.hotKeyAutoCopy = false;
				}
			}
		}

		private void SetDisplayFontSize(String value) {
			try {
				// Unparsable text resets the size to the 10-point default rather than keeping the
				// previous value.
				this.FontSize = System.Convert.ToSingle(value);
			} catch (Exception) {
				this.FontSize = 10f;
			}
		}

		/// <summary>
		/// Splits a '$'-separated string into the given list, creating it when null and clearing it
		/// first; empty entries are kept, so "a$$b" gives "a", "" and "b".
		/// </summary>
		private List<string> SetSelectedLanguages(String value, List<string> inSelectedLanguagesArray) {
			char[] delim = { '$' };
			if (inSelectedLanguagesArray == null) {
				inSelectedLanguagesArray = new List<string>();
			}

			inSelectedLanguagesArray.Clear();
			if (value != null) {
				string[] values = value.Split(delim);
				if (values != null) {
					foreach (string var in values) {
						try {
							inSelectedLanguagesArray.Add(var);
						} catch (Exception) { }
					}
				}
			}
			return inSelectedLanguagesArray;
		}

		/*
         * set the active dictionaries from a String.
         * @param value the String containing the active dictionaries
         */
		public void SetActiveDictionariesStr(String value) {
			// Only marks the listed dictionaries active and does not deactivate others; empty
			// entries from "A$$B" are skipped and keys the manager does not know are ignored.
			char[] delim = { '$' };
			EvteRoManager dmgr = EvteRoManager.GetInstance();

			//key
			if (value != null) {
				string[] values = value.Split(delim);
				if (values != null) {
					foreach (string var in values) {
						if (var != null && var.Length > 0) {
							EvteRoObj obj = dmgr.GetDictionary(new EvteRoKey(var));
							if (obj != null) {
								dmgr.SetActive(obj);
							}
						}
					}
				}
			}
		}

		/*
         * set the directories order from a string.
         * @param value the string containing the dictionaries order
         */
		public void SetDictionariesOrder(String value) {
			char[] delim = { '$' };
			EvteRoManager dmgr = EvteRoManager.GetInstance();

			// Empty entries are skipped, so "" results in an empty order list being handed to the
			// manager, while null leaves the current order untouched.
			IList<EvteRoKey> orderList = new List<EvteRoKey>();

			//key
			if (value != null) {
				string[] values = value.Split(delim);
				if (values != null) {
					foreach (string var in values) {
						if (var != null && var.Length > 0) {
							orderList.Add(new EvteRoKey(var));
						}
					}
					dmgr.SetDictionariesOrder(orderList);
				}
			}
		}

		private void SetSound(String value) {
			if (value != null) {
				String lowerValue = value.ToLower();
				if (lowerValue.Equals("true") || lowerValue.Equals("1")) {
					this.PlaySound = true;
				} else {
					this.PlaySound = false;
				}
			}
		}

		private void SetUserName(String value) {
			// Stored as given, without trimming, so surrounding spaces from the ini line stay part
			// of the name.
			if (value != null) {
				this.UserName = value;
			} else {
				this.UserName = "";
			}
		}

		private void SetFlashCardShowScore(String value) {
			if (value != null) {
				String lowerValue = value.ToLower();
				if (lowerValue.Equals("true") || lowerValue.Equals("1")) {
					this.FlashCardShowScore = true;
				} else {
					this.FlashCardShowScore = false;
				}
			}
		}

		private void SetFlashCardStackLastGame(String value) {
			// Cleared first so that a null value yields an empty name; a non-null value is
			// trimmed.
			this.FCSLastGame = "";
			if (value != null) {
				this.FCSLastGame = value.Trim();
			}
		}

		private void SetFlashCardStackLastGameReverseMode(String value) {
			if (value != null) {
				String lowerValue = value.ToLower();
				if (lowerValue.Equals("true") || lowerValue.Equals("1")) {
					this.FCSLastGameReverseMode = true;
				} else {
					this.FCSLastGameReverseMode = false;
				}
			}
		}

		private void SetMenuLangId(String value) {
			if (value != null) {
				// The value is lowercased but not trimmed, so it must equal a code exactly; any
				// other value, including unknown codes, selects EN.
				switch (value.ToLower()) {
					case "sv":
						this.MenuLangId = Constants.TextLanguage.SV;
						break;
					case "fr":
						this.MenuLangId = Constants.TextLanguage.FR;
						break;
					case "es":
						this.MenuLangId = Constants.TextLanguage.ES;
						break;
					case "it":
						this.MenuLangId = Constants.TextLanguage.IT;
						break;
					case "de":
						this.MenuLangId = Constants.TextLanguage.DE;
						break;
					default:
						//EN
						this.MenuLangId = Constants.TextLanguage.EN;
						break;
				}
			}
		}

		private void SetCheckForNewerVersion(String value) {
			if (value != null) {
				String lowerValue = value.ToLower();
				if (lowerValue.Equals("true") || lowerValue.Equals("1")) {
					this.CheckForNewerVersion = true;
				} else {
					this.CheckForNewerVersion = false;
				}
			}
		}

        private void SetMaxNoOfTranslations(String value)
        {
            try
            {
                // A null value keeps the current number; text that is not an integer resets it to
                // 50.
                if (value != null) {
                    this.PreferredMaxNoOfTranslationsToDisplay = Convert.ToInt32(value);                    
                }
            }
            catch {
                this.PreferredMaxNoOfTranslationsToDisplay = 50;               
            }
        }

		/// <summary>
		/// Reads the menu language straight from the ini file without changing any setting,
		/// defaulting to EN when the file is missing, holds no menulangid line or cannot be read.
		/// </summary>
		static public Constants.TextLanguage GetLangIdBeforeInit() {
			Constants.TextLanguage lang = Constants.TextLanguage.EN;
			if (!p_initialized) {
				//use try, we just want to read the ini file
				try {
					if (File.Exists(UserData.GetUserIniFilePath())) {
						String[] textArray = File.ReadAllLines(UserData.GetUserIniFilePath(), Encoding.UTF8);
						char[] delim = { '=' };
						string[] a;
						foreach (String text in textArray)
						{
							a = text.Split(delim, 2);
							if (a.Length == 2) {
								String key = a[0];
								// The key is compared after lowercasing but without trimming,
								// unlike LoadIniFile; the value is trimmed and lowercased before
								// the switch.
								if (key != null && key.ToLower().Equals("menulangid")) {
									String value = a[1].Trim().ToLower();
									switch (value) {
										case "sv":
											lang = Constants.TextLanguage.SV;
											break;
										case "fr":
											lang = Constants.TextLanguage.FR;
											break;
										case "es":
											lang = Constants.TextLanguage.ES;
											break;
										case "it":
											lang = Constants.TextLanguage.IT;
											break;
										case "de":
											lang = Constants.TextLanguage.DE;
											break;
										default:
											//EN
											lang = Constants.TextLanguage.EN;
											break;
									}
									// Leaves the foreach at the first menulangid line, so later
									// duplicates are ignored, unlike LoadIniFile where the last
									// one wins.
									break;
								}
							}
						}//loop
					}
				} catch (Exception) {
					lang = Constants.TextLanguage.EN;
				}
			} else {
				// Thrown once Initialize has set p_initialized, so this method is only usable
				// before the settings are loaded.
				throw new WelvaFenException("AppSetting already initialized.");
			}
			return lang;
		}

		/// <summary>
		/// Only stores the handle and id; nothing is registered until RegisterHotKey is called.
		/// </summary>
		public void InitializeHotKey(IntPtr hWnd, int id) {        
			p_hWnd = hWnd;
			p_id = id;
		}

		/// <summary>
		/// The modifier mask and key are passed to the Windows call as given, and the returned
		/// success flag is both stored and returned.
		/// </summary>
		public bool RegisterHotKey(int fsModifiers, Keys vk) {        
			p_hotkeyregistered = User32.RegisterHotKey(p_hWnd, p_id, fsModifiers, vk);
			return p_hotkeyregistered;
		}

		public bool UnregisterHotKey() {
			// The flag is cleared before the call, so it reads false even when unregistering fails
			// or throws, in which case false is returned.
			p_hotkeyregistered = false;
			bool ret = false;
			try {
				ret = User32.UnregisterHotKey(p_hWnd, p_id);
			} catch (Exception) {
				// No hot key where the Windows call does not exist (Mono).
			}
			return ret;
		}

        /// <summary>
        /// Messages go to Trace under the "AppSettings" category only when debug output is enabled;
        /// during loading this depends on whether EnableDebugOutput has already been read.
        /// </summary>
        private void Log(String str) {
            if (this.EnableDebugOutput) {
                Trace.WriteLine(str, "AppSettings");
            }
        }
	}
}
