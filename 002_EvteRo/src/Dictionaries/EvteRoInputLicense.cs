/*
 * Holds one input license: its ids, user name, type and key string, plus text ids that TextManager
 * turns into the display name, EULA and provider texts. Dictionary keys are added one at a time.
 * Each addition also asks EvteRoManager for that dictionary's version and folds it into the
 * comma-separated DictionaryVersion. ResetLicense clears the key string, type and user name but
 * keeps the ids and dictionary keys.
 */
using System;
using System.Collections.Generic;

using EvteRo.Dictionaries;
using EvteRo.Util;

using EvteRo.Common.Util;

namespace EvteRo.Dictionaries
{
	// Similar to QuanoRexDicationaryKey but more info
	[Serializable]
	public class EvteRoInputLicense
	{
		/// <summary>
		/// Key strings of the dictionaries this license covers, in the order added; duplicates are
		/// kept.
		/// </summary>
		private IList< string > p_RealDictionaryKeys = new List< string >();

		private string p_textId = "";
		public string TextId
		{
			get { return p_textId; }
			set { this.p_textId = value; }
		}

		private string p_textIdEula = "";
		public string TextIdEula
		{
			get { return p_textIdEula; }
			set { this.p_textIdEula = value; }
		}

		private string p_textIdProvider = "";
		public string TextIdProvider
		{
			get { return p_textIdProvider; }
			set { this.p_textIdProvider = value; }
		}

		private string p_licensId = "";
		// As defined by the system
		// It will be different of each instance of a QuanoRex from each dictionaryLib
		public string LicenseId
		{
			get { return p_licensId; }
			set { this.p_licensId = value; }
		}

		private string p_userName = "";
		// UserName is relevant to dynami licenses from webService.
		public string UserName
		{
			get { return p_userName; }
			set { this.p_userName = value; }
		}

		public enum LicenseTypeEnum
		{
			None = 0,
			Trial = 1,
			Full = 2
		}

		/// <summary>
		/// Only the constructors and ResetLicense change it.
		/// </summary>
		private EvteRoInputLicense.LicenseTypeEnum p_licenseType = LicenseTypeEnum.None;

		/// <summary>
		/// Has no setter; only the constructors set it and only ResetLicense clears it.
		/// </summary>
		private string p_licenseStr = "";
		public string LicenseStr
		{
			get { return p_licenseStr; }
		}

		/// <summary>
		/// Stays empty until a key whose dictionary EvteRoManager finds is added.
		/// </summary>
		private string p_dictionaryVersion = "";
		public string DictionaryVersion
		{
			get { return p_dictionaryVersion; }
		}
		
		//------------------------------------

		public EvteRoInputLicense( string inLicenseId, string inUserName, string inTextId, string inTextIdEula, string inTextIdProvider, LicenseTypeEnum inLicenseType, string inLicensKey )
		{
			this.p_licensId = inLicenseId;
			this.p_userName = inUserName;
			this.p_textId = inTextId;
			this.p_textIdEula = inTextIdEula;
			this.p_textIdProvider = inTextIdProvider;
			this.p_licenseType = inLicenseType;
			this.p_licenseStr = inLicensKey;
			this.p_dictionaryVersion = "";
		}

		//------------------------------------

		public EvteRoInputLicense( string inLicenseId, string inUserName, string inTextId, string inTextIdEula, string inTextIdProvider, LicenseTypeEnum inLicenseType, string inLicensKey, 
			IList< EvteRoKey > inKeyList )
		{
			this.p_licensId = inLicenseId;
			this.p_userName = inUserName;
			this.p_textId = inTextId;
			this.p_textIdEula = inTextIdEula;
			this.p_textIdProvider = inTextIdProvider;
			this.p_licenseType = inLicenseType;
			this.p_licenseStr = inLicensKey;
			this.p_dictionaryVersion = "";

			// Each key goes through AddDictionaryKey, so the version string is built as the keys
			// arrive; a null list throws here.
			foreach( EvteRoKey key in inKeyList )
			{
				this.AddDictionaryKey( key );
			}
			
		}

		//------------------------------------

		public void AddDictionaryKey( EvteRoKey inDictionaryKey )
		{
			// The key is stored even when no matching dictionary is found.
			p_RealDictionaryKeys.Add( inDictionaryKey.Key );
			// Needs the EvteRoManager dictionaries already loaded, otherwise no version is added.
			EvteRoObj evteRo = EvteRoManager.GetInstance().GetDictionary( inDictionaryKey );
			if( evteRo != null )
			{
				string dictionartVersion = evteRo.GetVersion();
				// A version equal to the whole current string replaces it, and any other version
				// is appended. Versions A, A, B give "A, B", while A, B, A give "A, B, A", because
				// only the full string is compared.
				if( p_dictionaryVersion == null || p_dictionaryVersion.Length == 0
					||  p_dictionaryVersion.Equals( dictionartVersion ) )
				{
					p_dictionaryVersion = dictionartVersion;
				}
				else
				{
					p_dictionaryVersion = p_dictionaryVersion + ", " + dictionartVersion;
				}
			}
		}

		//------------------------------------
		public void AddDictionaryKey( string inDictionaryKey)
		{
			this.AddDictionaryKey( new EvteRoKey( inDictionaryKey ) );
		}

		//------------------------------------
		public IList< string > GetDictionaryKeyList()
		{
			// Returns the list itself, so changes made by the caller change this license's keys.
			return this.p_RealDictionaryKeys;
		}

		//------------------------------------
		public string GetName()
		{
			TextManager textManager = TextManager.GetInstance();
			// Texts are looked up from the id on every call rather than stored.
			return textManager.GetText( this.p_textId );
		}

		//------------------------------------
		public string GetEulaText()
		{
			TextManager textManager = TextManager.GetInstance();
			return textManager.GetText( this.p_textIdEula );
		}

		//------------------------------------
		public string GetProviderText()
		{
			TextManager textManager = TextManager.GetInstance();
			return textManager.GetText( this.p_textIdProvider );
		}

		//------------------------------------
		public LicenseTypeEnum GetLicenseType()
		{
			return p_licenseType;
		}

		//------------------------------------
		public override string ToString()
		{
			// Shows the name followed by the provider text in parentheses.
			return GetName() + " (" + GetProviderText() + ")";
		}
		
		//------------------------------------
		public void ResetLicense()
		{
			// The ids, dictionary keys and DictionaryVersion are kept.
			this.p_licenseStr = "";
			this.p_licenseType = LicenseTypeEnum.None;
			this.p_userName = "";
		}
	}
}
