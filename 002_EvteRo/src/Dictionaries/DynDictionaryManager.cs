/*
 * Loads dictionary plug-in assemblies found under the user's dictionary data folder and merges
 * what they supply. A static constructor creates the single instance. GetInstance loads the
 * plug-ins on first use or after Close, and Close releases and forgets them. Loading scans for
 * files ending in DictionaryLib.dll and then DictionaryLib2.dll, creates and initializes the
 * classes that implement the library interfaces, and keeps them in one list. The GetAll methods
 * walk that list in load order and concatenate each library's texts, dictionaries or input
 * licenses.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

using EvteRo.Dictionaries;
using EvteRo.Common.Util;

using EvteRo;

namespace EvteRo.Dictionaries
{
	// Dynamic dictionaries manager.
	internal class DynDictionaryManager
	{
		//------------------------------------------
		// Singleton. Only one is allowed at a time.
		static DynDictionaryManager()
		{
			// Only the instance is created here; nothing is loaded until the first GetInstance or
			// Initialize call.
			p_instance = new DynDictionaryManager();
			p_initialized = false;
		}
		
		private static readonly DynDictionaryManager p_instance;
		//------------------------------------------

		private static bool p_initialized;
		
		/// <summary>
		/// Libraries from both kinds of files, in load order. The LoadDynLib methods fill it and
		/// UnloadDynDictionaries empties it.
		/// </summary>
		private IList<IDictionaryLibraryBase> p_list_dyn_dictionaries_dlls = new List<IDictionaryLibraryBase>();

		//-------------------------------------------------------------------------------
		// Private constructor to prevent more than one DynDictionaryManager to exist.
		private DynDictionaryManager()
		{
			p_initialized = false;
		}

		//---------------------------------------------
		// Initialization for the whole Dictionary.
		public static void Initialize()
		{
			// Loading appends to the list without clearing it, so a second call before Close lists
			// each library twice.
			p_instance.LoadDynDictionaries();
			p_initialized = true;
		}

		//------------
		// CLOSE
		public static void Close()
		{
			// Releases every library and empties the list; the next GetInstance loads the plug-ins
			// again.
			p_instance.UnloadDynDictionaries();
			p_initialized = false;
		}

		//----------------------------------------------------------------
		public static DynDictionaryManager GetInstance()
		{
			// The first call, or the first after Close, scans and loads the plug-ins before
			// returning the instance.
			if( ! p_initialized )
			{
				Initialize();
			}
			return p_instance;
		}
        
		//----------------------------------------
		//------- Load dynamic dictionaries.......
		public void LoadDynDictionaries()
		{
			// DictionaryLib files load before DictionaryLib2 files, which fixes the order of
			// entries in every GetAll result.
			LoadDynLib();
			LoadDynLib2();
		}

		//----------------------------------------
		protected void LoadDynLib()
		{
			string dictionaryLanguagePackPath = EvteRo.Util.UserData.GetDictionaryDataPath();

			// AllDirectories includes subfolders of the data path. Directory.GetFiles throws if
			// the folder does not exist, and this call sits outside the per-file try block.
			string[] libFiles = Directory.GetFiles(dictionaryLanguagePackPath,
				"*DictionaryLib.dll", SearchOption.AllDirectories);

			if ( libFiles != null && libFiles.Length > 0 )
			{
				for( int i = 0; i < libFiles.Length; i++ )
				{
					// Each file has its own try block, so a failing assembly shows an error box
					// and the scan moves on to the next file. Libraries already created from
					// earlier types of the same file stay listed.
					try
					{
						System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(libFiles[i]);

						Type[] types = assembly.GetTypes();
						if( types != null )
						{
							for( int j = 0; j < types.Length; j++ )
							{
								Type type = types[j];
								if ( type.IsClass )
								{
									// GetInterface matches by interface name. CreateInstance with
									// ignoreCase true uses the type's public parameterless
									// constructor.
									Type libInterface = type.GetInterface( "IDictionaryLibrary" );
									if ( libInterface != null )
									{
										IDictionaryLibrary dicDllInstance = (IDictionaryLibrary)assembly.CreateInstance( type.FullName, true );
										if ( dicDllInstance != null )
										{
											// A library is initialized before it is listed, so one
											// whose Initialize throws is never added.
											dicDllInstance.Initialize();
											this.p_list_dyn_dictionaries_dlls.Add( dicDllInstance );
										}
									}
								}
							} // End for.
						}
					}
					catch( Exception e )
					{
						string libName = libFiles[i];
						MessageBox.Show("Error while loading " + libName + ". ("+e.Message+")" , "Error");
					}
				}
			}
		}

		//----------------------------------------
		protected void LoadDynLib2()
		{
			string dictionaryLanguagePackPath = EvteRo.Util.UserData.GetDictionaryDataPath();

			string[] libFiles = Directory.GetFiles(dictionaryLanguagePackPath,
				"*DictionaryLib2.dll", SearchOption.AllDirectories);

			if ( libFiles != null && libFiles.Length > 0 )
			{
				for( int i = 0; i < libFiles.Length; i++ )
				{
					try
					{
						System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(libFiles[i]);

						Type[] types = assembly.GetTypes();
						if( types != null )
						{
							for( int j = 0; j < types.Length; j++ )
							{
								Type type = types[j];
								if ( type.IsClass )
								{
									Type libInterface = type.GetInterface( "IDictionaryLibrary" );
									IDictionaryLibrary dicDll = null;
									if ( libInterface != null )
									{
										dicDll = (IDictionaryLibrary)assembly.CreateInstance( type.FullName, true );
										if ( dicDll != null )
										{
											dicDll.Initialize();
											this.p_list_dyn_dictionaries_dlls.Add( dicDll );
										}
									}

									// A class implementing both interfaces is created, initialized
									// and listed once, as IDictionaryLibrary, the interface every
									// GetAll method and the release ask first.
									libInterface = type.GetInterface( "IDictionaryLibrary2" );
									if ( libInterface != null && dicDll == null )
									{
										IDictionaryLibrary2 dicDll2 = (IDictionaryLibrary2)assembly.CreateInstance( type.FullName, true );
										if ( dicDll2 != null )
										{
											dicDll2.Initialize();
											this.p_list_dyn_dictionaries_dlls.Add( dicDll2 );
										}
									}
								}
							} // End for.
						}
					}
					catch( Exception e )
					{
						string libName = libFiles[i];
						MessageBox.Show("Error while loading " + libName + ". ("+e.Message+")" , "Error");
					}
				}
			}
		}

		//----------------------------------------

		public void UnloadDynDictionaries()
		{
			// Each library is released through the first interface it implements, the same order
			// the GetAll methods check.
			foreach( IDictionaryLibraryBase libBase in this.p_list_dyn_dictionaries_dlls )
			{
				if( libBase is IDictionaryLibrary )
				{
					( ( IDictionaryLibrary )libBase ).Release();
				}
				else if( libBase is IDictionaryLibrary2 )
				{
					( ( IDictionaryLibrary2 )libBase ).Release();
				}
			}
			p_initialized = false;
			// Only the references are dropped; assemblies loaded with LoadFrom stay in the
			// process.
			p_list_dyn_dictionaries_dlls.Clear();
		}

		//----------------------------------------

		public IList< UIText > GetAllTexts( Constants.TextLanguage inLang )
		{
			// Texts are appended library by library with no merging, so the same text from two
			// libraries appears twice.
			IList< UIText > uiTexts = new List< UIText >();
			foreach( IDictionaryLibraryBase libBase in this.p_list_dyn_dictionaries_dlls )
			{
				if( libBase is IDictionaryLibrary )
				{
					IList< UIText > texts = ( ( IDictionaryLibrary )libBase ).GetTexts( inLang );
					foreach( UIText txt in texts )
					{
						uiTexts.Add( txt );
					}
				}
				else if( libBase is IDictionaryLibrary2 )
				{
					IList< UIText > texts = ( ( IDictionaryLibrary2 )libBase ).GetTexts( inLang );
					foreach( UIText txt in texts )
					{
						uiTexts.Add( txt );
					}
				}
			}
			return uiTexts;
		}

		//----------------------------------------

		public IList< IEvteRoBase > GetAllDictionaries()
		{
			// Dictionaries from both interface versions are collected into one list of the base
			// type IEvteRoBase.
			IList< IEvteRoBase > allDicts = new List< IEvteRoBase >();
			foreach( IDictionaryLibraryBase libBase in this.p_list_dyn_dictionaries_dlls )
			{
				if( libBase is IDictionaryLibrary )
				{
					IList< IEvteRo > dicts = ( ( IDictionaryLibrary )libBase ).GetDictionaries();
					foreach( IEvteRo dic in dicts )
					{
						allDicts.Add( dic );
					}
				}
				else if( libBase is IDictionaryLibrary2 )
				{
					IList< IEvteRo2 > dicts = ( ( IDictionaryLibrary2 )libBase ).GetDictionaries();
					foreach( IEvteRo2 dic in dicts )
					{
						allDicts.Add( dic );
					}
				}
			}
			return allDicts;
		}

		//----------------------------------------

		public IList< IEvteRoInputLicense > GetAllInputLicenses()
		{
			IList< IEvteRoInputLicense > allLicenses = new List< IEvteRoInputLicense >();

			IList< IEvteRoInputLicense > licenses = null;
			// Here the list is fetched first and then copied in a single loop shared by both
			// interfaces.
			foreach( IDictionaryLibraryBase libBase in this.p_list_dyn_dictionaries_dlls )
			{
				licenses = null;
				if( libBase is IDictionaryLibrary )
				{
					licenses = ( ( IDictionaryLibrary )libBase ).GetInputLicenses();
				}
				else if( libBase is IDictionaryLibrary2 )
				{
					licenses = ( ( IDictionaryLibrary2 )libBase ).GetInputLicenses();
				}
				foreach( IEvteRoInputLicense license in licenses )
				{
					allLicenses.Add( license );
				}
			}
			return allLicenses;
		}

		//---------------------------------------
		public int GetNoOfDictionaryLibs()
		{
			// Counts libraries, not dictionaries: one assembly can supply several libraries, and
			// each library several dictionaries.
			int noOfDictionaryLibs = 0;
			// Always true here because the list is created at construction.
			if( p_list_dyn_dictionaries_dlls != null )
			{
				noOfDictionaryLibs = p_list_dyn_dictionaries_dlls.Count;
			}
			return noOfDictionaryLibs;
		}
	}
}
