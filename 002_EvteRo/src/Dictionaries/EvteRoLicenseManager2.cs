/*
 * Keeps one lazily initialised registry that maps each dictionary key to the license covering it,
 * plus a list of saved licenses whose ID matches no registered license. Initialisation first
 * registers a placeholder of type None for every input license that DynDictionaryManager reports.
 * It then reads the encrypted, binary-serialized license file and rebuilds each saved entry
 * through CreateLicense, putting it in place of the placeholder for its keys. If reading fails,
 * the user may load the backup instead; if the deserialization binder renamed types, an
 * information message is shown and the file is saved again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Windows.Forms;
using EvteRo.Util;
using System.Diagnostics;

namespace EvteRo.Dictionaries
{
    class EvteRoLicenseManager2
    {
        /// <summary>
        /// Created once by the static constructor. Close clears its collections but keeps this
        /// object, so a later GetInstance initialises the same instance again.
        /// </summary>
        private static readonly EvteRoLicenseManager2 instance;
        /// <summary>
        /// Reset only by CloseInstance; while false, the next GetInstance reloads everything.
        /// </summary>
        private static bool p_initalized;

        static EvteRoLicenseManager2()
        {
            instance = new EvteRoLicenseManager2();
            p_initalized = false;
        }

        /// <summary>
        /// License Table
        /// </summary>
		private System.Collections.Hashtable p_licenseTable = new System.Collections.Hashtable();

		// Save inactive licenses avalible for all keys;
		System.Collections.IList p_inactiveLicenses = new List<EvteRoInputLicense>();

        /// <summary>
        /// Private, so the static instance is the only one.
        /// </summary>
        private EvteRoLicenseManager2()
        {
        }

        /// <summary>
        /// Initialises on first use or after Close; after that it returns the same instance without
        /// reloading.
        /// </summary>
        public static EvteRoLicenseManager2 GetInstance()
        {
            if (!p_initalized)
            {
                Initalize();   
            }
            return instance; 
        }

        /// <summary>
        /// Calling this while already initialised adds placeholders again, which AddLicense skips
        /// for keys already present, and then reloads the file over the current table.
        /// </summary>
        public static bool Initalize()
        {
            return instance.InitalizeInstance();
        }

        private bool InitalizeInstance()
        {
            // Set before any loading, so the value returned at the end is true; failures show up
            // as message boxes or exceptions instead.
            p_initalized = true;

            //
            // Get all the licenses that are available from the ID list
            //
			IList<IEvteRoInputLicense> allLicenses = DynDictionaryManager.GetInstance().GetAllInputLicenses();

            EvteRoInputLicense inputLicense;
			foreach (IEvteRoInputLicense license in allLicenses)
			{
				// Placeholder with no user name, no license string and type None. It carries the
				// input license's dictionary keys so each key gets a table entry. Saving skips it
				// because its type is None.
				inputLicense = new EvteRoInputLicense(
					license.GetLicenseId(), 
					"", 
					license.GetNameTextId(),
					license.GetEulaTextId(), 
					license.GetProviderTextId(),
					EvteRoInputLicense.LicenseTypeEnum.None, 
					"", 
					license.GetDictionaryKeyList()
				);

				AddLicense(inputLicense);
			}

            // Now load the license from the users file
			string licenseFile2 = UserData.GetLicenseFilePath2();
			// LoadLicensesFromFile returns true only when the binder had to rename a stored type;
			// that triggers the rewrite below.
			bool modified = false;
			try
			{
				modified = LoadLicensesFromFile(licenseFile2);
			}
			catch (Exception)
			{
                TextManager textman = TextManager.GetInstance();
                string message = textman.GetText("TXT_ERR_MSG_LOAD_LICENSE_BACKUP");
                string caption = textman.GetText("TXT_ERR_MSG_CAPTION");
                // Any exception from the main file, such as a failed decrypt or a failed cast,
                // offers the backup. An exception from the backup load is not caught here and
                // leaves GetInstance.
                DialogResult messResult = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                if (messResult == DialogResult.Yes)
                {
                    // Load the backup
                    modified = LoadLicensesFromFile(UserData.GetBackupLicenseFilePath2());
                }
			}
            // Saving writes the licenses under the types they were loaded as, and first copies the
            // current file to the backup path.
            if (modified)
            {
                TextManager textman = TextManager.GetInstance();
				MessageBox.Show(textman.GetText("TXT_DICTIONARY_MAN_LICENSE_UPDATE"), textman.GetText("TXT_DICTIONARY_MAN_LICENSE_UPDATE_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                SaveLicensesToFile(licenseFile2);
            }
			return p_initalized;
        }

        public static void Close()
        {
			instance.CloseInstance();
        }

		/// <summary>
		/// Empties both collections and clears the flag so the next GetInstance reloads; nothing is
		/// saved here.
		/// </summary>
		private void CloseInstance()
		{
			p_inactiveLicenses.Clear();
			p_licenseTable.Clear();
			p_initalized = false;
		}

        /**
        * Add a license.
        * Only one license per dictionary id at any one time.
        */
        public void AddLicense(EvteRoInputLicense inLicense)
        {
			// Requires a non-empty LicenseId and at least one key; otherwise nothing happens. A
			// key already in the table keeps its first license, so a license for keys A and B,
			// with A taken, is stored only under B. The same object is stored under each of its
			// keys, which is why readers de-duplicate the table values.
			if(inLicense != null && inLicense.LicenseId != null && inLicense.LicenseId.Length > 0 &&
				inLicense.GetDictionaryKeyList() != null && inLicense.GetDictionaryKeyList().Count > 0)
        	{
				IList<string> keyList = inLicense.GetDictionaryKeyList();
				if (keyList != null && keyList.Count > 0)
				{
					foreach (string key in keyList)
					{
						if (!p_licenseTable.ContainsKey(key))
						{
							p_licenseTable.Add(key, inLicense);
						}
					}
				}
			}
		}

        /**
        * Add a license.
        * Only one license per dictionary id at any one time.
        */
        public void AddOrUpdateLicense(EvteRoInputLicense inLicense)
        {
			// Same preconditions as AddLicense, but every key of the license is overwritten,
			// replacing a placeholder or an earlier license. Keys the new license does not list
			// keep their old entries.
			if(inLicense != null && inLicense.LicenseId != null && inLicense.LicenseId.Length > 0 &&
				inLicense.GetDictionaryKeyList() != null && inLicense.GetDictionaryKeyList().Count > 0)
        	{
				IList<string> keyList = inLicense.GetDictionaryKeyList();
				if (keyList != null && keyList.Count > 0)
				{
					foreach (string key in keyList)
					{
						if (p_licenseTable.ContainsKey(key))
						{
							// Remove comes before Add because Hashtable.Add throws on an existing
							// key.
							p_licenseTable.Remove(key);
						}
						p_licenseTable.Add(key, inLicense);
					}
				}
			}
		}

		/**
		 * Load in licences that have been saved to file
		 */
		private bool LoadLicensesFromFileDecrypt(string licenseFile)
		{
			// Stays false when the file does not exist, so a missing file loads nothing and causes
			// no rewrite.
			bool performedUpdate = false;
			if (System.IO.File.Exists(licenseFile))
			{
				FileStream fileStream = null;
				CryptoStream cryptoStream = null;
				List<EvteRoInputLicense> svObject = null;
				try
				{
					//--------------------------------------------------------
					// This should work due to classes marked as Serializable
					//--------------------------------------------------------
					DESCryptoServiceProvider dESCrypto = new DESCryptoServiceProvider();
					// The key and IV must match those in SaveLicensesToFileEncrypt, or the stream
					// will not decrypt into a readable object graph.
					dESCrypto.Key = System.Text.Encoding.ASCII.GetBytes("CHANGEME");
					dESCrypto.IV = System.Text.Encoding.ASCII.GetBytes("CHANGEME");
					ICryptoTransform decrypter = 
						dESCrypto.CreateDecryptor();

					BinaryFormatter binaryFormatter = new BinaryFormatter();
							
					// Dispose called at the end
					fileStream = System.IO.File.Open(licenseFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					cryptoStream = new CryptoStream(fileStream, decrypter, CryptoStreamMode.Read);
					// We need to perform some updates to serialized objects
					WelvaFenToMelriLiaVersionsDeserializationBinder binder = new WelvaFenToMelriLiaVersionsDeserializationBinder();
					// The binder redirects renamed types and records whether any renaming
					// happened; that flag becomes the return value.
					binaryFormatter.Binder = binder;
					object loadObject = binaryFormatter.Deserialize(cryptoStream);
					// The cast throws if the file holds anything other than a list of
					// EvteRoInputLicense, and the exception reaches the caller.
					svObject = (List<EvteRoInputLicense>)loadObject;
					performedUpdate = binder.PerformedUpdate;
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					// The crypto stream is closed first; by default that also closes the file
					// stream beneath it.
					if (cryptoStream != null)
					{
						cryptoStream.Close();
						cryptoStream.Dispose();
					}
					if (fileStream != null)
					{
						fileStream.Close();
						fileStream.Dispose();
					}
				}

				// load
				if(svObject != null && svObject.Count > 0)
				{
					// The inactive list is rebuilt only when the file holds at least one license;
					// an empty list in the file leaves the previous inactive entries.
					p_inactiveLicenses.Clear();
					// Snapshot of the table's distinct licenses, placeholders included, used to
					// check whether each saved license ID is still known.
					IList<EvteRoInputLicense> availableLicenses = GetAllAvalibleLicenses();

					//
					// We load the license to see if the license is still valid
					// If not we will add it as a unused license for that key
					//
					EvteRoInputLicense actualLicense;
					bool found;
					foreach (EvteRoInputLicense license in svObject)
					{
						// Rebuilt from the stored license string and user name, so the type comes
						// from the wrapper again and not from the file.
						actualLicense = CreateLicense(license, license.LicenseStr, license.UserName);
						found = false;
						foreach(EvteRoInputLicense loadedLicense in availableLicenses)
						{
							if (loadedLicense.LicenseId == actualLicense.LicenseId)
							{
                                // A saved license without a provider text ID takes it from the
                                // registered license with the same ID.
                                if (actualLicense.TextIdProvider == null || actualLicense.TextIdProvider == "")
                                {
                                    if (actualLicense.LicenseId == loadedLicense.LicenseId)
                                    {
                                        actualLicense.TextIdProvider = loadedLicense.TextIdProvider;
                                    }
                                }

                                // The dictionary is still valid
                                found = true;
								break;
							}
						}
						// Known IDs replace the table entries for all their keys. Unknown IDs go
						// to the inactive list, so they are saved again and can be found by
						// GetLicense with inSearchInactive.
						if (found)
						{
							AddOrUpdateLicense(actualLicense);
						}
						else
						{
							if (!p_inactiveLicenses.Contains(actualLicense))
							{
								p_inactiveLicenses.Add(actualLicense);
							}
						}
					}
				}
			}
			return performedUpdate;
		}

        /**
		 * Load in licences that have been saved to file
		 */
		public bool LoadLicensesFromFile(string licenseFile)
		{
            return LoadLicensesFromFileDecrypt(licenseFile);
		}

		private void SaveLicensesToFileEncrypt(string licenseFile)
		{
			FileStream fileStream = null;
			CryptoStream cryptoStream = null;
            try
            {
                // The existing file is copied to the backup path before it is replaced, so the
                // backup holds the previous save. A failed copy is only traced, and saving
                // continues.
                if (System.IO.File.Exists(licenseFile))
                {
                    string backupPath = UserData.GetBackupLicenseFilePath2();
                    System.IO.File.Copy(licenseFile, backupPath, true);
                }
            }
            catch (Exception ex)
            {
                if (AppSettings.GetAppSettings().EnableDebugOutput)
                {
                    Trace.WriteLine("Cannot create backup license file: " + ex, "License");
                }
            }
			try
			{
				//--------------------------------------------------------
				// This should work due to classes marked as Serializable
				//--------------------------------------------------------
				DESCryptoServiceProvider dESCrypto = new DESCryptoServiceProvider();
				// Same key and IV as the loader; changing either side makes files written earlier
				// unreadable.
				dESCrypto.Key = System.Text.Encoding.ASCII.GetBytes("CHANGEME");
				dESCrypto.IV = System.Text.Encoding.ASCII.GetBytes("CHANGEME");
				ICryptoTransform encrypter = 
					dESCrypto.CreateEncryptor();							
				BinaryFormatter binaryFormatter = new BinaryFormatter();
						
						// Dispose called at the end
				fileStream = System.IO.File.Open(licenseFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
				cryptoStream = new CryptoStream(fileStream, encrypter, CryptoStreamMode.Write);
				
				// Table values repeat a license once per key, so Contains keeps one entry per
				// license. Licenses of type None, the placeholders among them, are not written.
				List<EvteRoInputLicense> license = new List<EvteRoInputLicense>();
				// We don't want to save dublicates so just add the unqie licenses 
				// and inactive licenses that have a valid license type
				foreach(EvteRoInputLicense inputLicense in p_licenseTable.Values)
				{
					if (inputLicense.GetLicenseType() != EvteRoInputLicense.LicenseTypeEnum.None && !license.Contains(inputLicense))
					{
						license.Add(inputLicense);
					}
				}
                // Inactive licenses are appended after the active ones, again skipping type None
                // and any license already in the list.
                if (p_inactiveLicenses != null && p_inactiveLicenses.Count > 0)
                {
                    foreach (EvteRoInputLicense inputLicense in p_inactiveLicenses)
                    {
                        if (inputLicense.GetLicenseType() != EvteRoInputLicense.LicenseTypeEnum.None && !license.Contains(inputLicense))
                        {
                            license.Add(inputLicense);
                        }
                    }
                }

				binaryFormatter.Serialize(cryptoStream, license);

			}
			catch (Exception ex)
			{
				// Save errors are swallowed and traced only when debug output is on, so the caller
				// gets no signal; the backup copied above still holds the previous save.
				if (AppSettings.GetAppSettings().EnableDebugOutput)
				{
					Trace.WriteLine("Cannot save license file: " + ex, "Exception");
				}
			} 
			finally 
			{
				// Flush first; closing the crypto stream then writes its final padded block before
				// the file is closed.
				if (cryptoStream != null)
				{
					cryptoStream.Flush();
				}
				if (fileStream != null)
				{
					fileStream.Flush();
				}
				if (cryptoStream != null)
				{
					cryptoStream.Close();
				}
				if (fileStream != null)
				{
					fileStream.Close();
				}
				if (AppSettings.GetAppSettings().EnableDebugOutput)
				{
					Trace.WriteLine("Licenses.dat is closed.", "Close");
				}
			}
		}

		/**
		 * Save licenses in cache to file
		 */
		public void SaveLicensesToFile(string licenseFile)
		{
            SaveLicensesToFileEncrypt(licenseFile);
		}

		/**
		 * Get the license type
		 */
		public EvteRoInputLicense.LicenseTypeEnum GetLicenseType(EvteRoKey key)
		{
			// Returns None for a null key, a null Key string or a key with no entry. Placeholders
			// also report None, so only keys covered by a loaded Full or Trial license report
			// those types.
			EvteRoInputLicense.LicenseTypeEnum type = 
				EvteRoInputLicense.LicenseTypeEnum.None;
			if (key != null && key.Key != null)
			{
				EvteRoInputLicense license = 
					(EvteRoInputLicense)p_licenseTable[key.Key];
				if (license != null)
				{
					type = license.GetLicenseType();
				}
			}
            return type;
		}

		public EvteRoInputLicense CreateLicense(EvteRoInputLicense inLicense, string inLicenseStr, string inUserName)
		{
			EvteRoInputLicense inputLicense = null;
			// Returns null unless the input has an ID and at least one key, and the wrapper
			// reports Full or Trial for this user name, ID and license string; any other type
			// gives null.
			if (inLicense != null && inLicense.LicenseId != null && inLicense.LicenseId.Length > 0 &&
				inLicense.GetDictionaryKeyList() != null && inLicense.GetDictionaryKeyList().Count > 0)
			{
				// Add license

				EvteRoInputLicense.LicenseTypeEnum licenseType =
					WelvaFenLicenseUtilDllWrapper.GetLicenseType(inUserName, inLicense.LicenseId, inLicenseStr);
				if (EvteRoInputLicense.LicenseTypeEnum.Full == licenseType)
				{
                    inputLicense = new EvteRoInputLicense(inLicense.LicenseId, inUserName, inLicense.TextId, inLicense.TextIdEula, inLicense.TextIdProvider, EvteRoInputLicense.LicenseTypeEnum.Full, inLicenseStr);
				}
				else if (EvteRoInputLicense.LicenseTypeEnum.Trial == licenseType)
				{
                    inputLicense = new EvteRoInputLicense(inLicense.LicenseId, inUserName, inLicense.TextId, inLicense.TextIdEula, inLicense.TextIdProvider, EvteRoInputLicense.LicenseTypeEnum.Trial, inLicenseStr);
				}
				if (inputLicense != null)
				{
					// Copies the input's dictionary keys one by one, since the constructor used
					// above takes no key list.
					IList<string> keys = inLicense.GetDictionaryKeyList();
					foreach (string key in keys)
					{
						inputLicense.AddDictionaryKey(key);
					}
				}
				
			}
			
			return inputLicense;
		}

		
		public IList<EvteRoInputLicense> GetAllAvalibleLicenses()
		{
			IList<EvteRoInputLicense> allLicenses = new List<EvteRoInputLicense>();
			System.Collections.ICollection licenses = p_licenseTable.Values;

			// Each license appears once even though the table stores it under every key. The order
			// follows Hashtable enumeration, which is unspecified.
			foreach (EvteRoInputLicense license in licenses)
			{
				if (!allLicenses.Contains(license))
				{
					allLicenses.Add(license);
				}
			}
			return allLicenses;
		}

		public EvteRoInputLicense GetLicense(string inLicenseKey)
		{
			EvteRoInputLicense inputLicense = null;
			System.Collections.ICollection licenses = p_licenseTable.Values;

			// Searches only the table's values by LicenseId. One object can match once per key; if
			// different objects share an ID, the last one enumerated wins.
			foreach (EvteRoInputLicense license in licenses)
			{
				if (license.LicenseId.Equals(inLicenseKey))
				{
					inputLicense = license;
				}
			}
			return inputLicense;
		}

        /// <summary>
        /// Falls back to the inactive list only when the table has no match and inSearchInactive is
        /// true; there too, the last match wins.
        /// </summary>
        public EvteRoInputLicense GetLicense(string inLicenseKey, bool inSearchInactive)
        {
            EvteRoInputLicense inputLicense = GetLicense(inLicenseKey);
            if (inputLicense == null)
            {
                if (inSearchInactive)
                {
                    foreach (EvteRoInputLicense license in p_inactiveLicenses)
                    {
                        if (license.LicenseId.Equals(inLicenseKey))
                        {
                            inputLicense = license;
                        }
                    }
                }
            }
            return inputLicense;
        }


		public int GetNumberOfLicenses()
		{
			int allLicenses = 0;
			// Counts table entries, one per key rather than per license, plus inactive licenses.
			// An active license covering three keys adds 3.
			allLicenses = p_inactiveLicenses.Count + p_licenseTable.Count;
			return allLicenses;
		}
    }
}
