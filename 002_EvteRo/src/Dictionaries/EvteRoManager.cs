using System;
using System.Collections.Generic;

namespace EvteRo.Dictionaries
{
	// Holds every dictionary that DynDictionaryManager loaded, with the user's order and the
	// active ones, and answers which of them a licence allows.
	internal class EvteRoManager
	{
		private static readonly EvteRoManager p_instance = new EvteRoManager();
		private static bool p_initialized = false;

		// In the current order; load order until SetDictionariesOrder is called.
		private List< EvteRoObj > p_dictionaries = new List< EvteRoObj >();
		private List< EvteRoObj > p_active = new List< EvteRoObj >();
		// In load order.
		private List< EvteRoObj > p_loaded = new List< EvteRoObj >();

		private EvteRoManager()
		{
		}

		public static void Initialize()
		{
			p_instance.p_dictionaries.Clear();
			p_instance.p_active.Clear();
			foreach( IEvteRoBase dict in DynDictionaryManager.GetInstance().GetAllDictionaries() )
			{
				p_instance.p_dictionaries.Add( new EvteRoObj( dict ) );
			}
			p_instance.p_loaded = new List< EvteRoObj >( p_instance.p_dictionaries );
			p_initialized = true;
		}

		public static void Close()
		{
			p_instance.p_dictionaries.Clear();
			p_instance.p_active.Clear();
			p_instance.p_loaded.Clear();
			p_initialized = false;
		}

		public static EvteRoManager GetInstance()
		{
			if( ! p_initialized )
			{
				Initialize();
			}
			return p_instance;
		}

		public IList< EvteRoObj > GetAllDictionaries()
		{
			return new List< EvteRoObj >( p_dictionaries );
		}

		public EvteRoObj GetDictionary( EvteRoKey inKey )
		{
			return p_dictionaries.Find( d => d.GetKey().Equals( inKey ) );
		}

		public IList< EvteRoKey > GetDictionariesOrder()
		{
			return p_dictionaries.ConvertAll( d => d.GetKey() );
		}

		// The listed keys first, in that order; the rest after them in load order.
		public void SetDictionariesOrder( IList< EvteRoKey > inOrder )
		{
			List< EvteRoObj > ordered = new List< EvteRoObj >();
			foreach( EvteRoKey key in inOrder )
			{
				EvteRoObj obj = GetDictionary( key );
				if( obj != null && ! ordered.Contains( obj ) )
				{
					ordered.Add( obj );
				}
			}
			ordered.AddRange( p_loaded.FindAll( d => ! ordered.Contains( d ) ) );
			p_dictionaries = ordered;
		}

		public void SetActive( EvteRoObj inDictionary )
		{
			if( ! p_active.Contains( inDictionary ) )
			{
				p_active.Add( inDictionary );
			}
		}

		public IList< EvteRoObj > GetAllActiveDictionaries()
		{
			return p_dictionaries.FindAll( d => p_active.Contains( d ) );
		}

		// Open dictionaries and those with a full or trial licence.
		public IList< EvteRoObj > GetAllDictionariesWithValidLicenseInOrder()
		{
			return GetLicensedInOrder( t => t != EvteRoInputLicense.LicenseTypeEnum.None );
		}

		// Open dictionaries and those with a full licence.
		public IList< EvteRoObj > GetAllFullLicenseDictionariesInOrder()
		{
			return GetLicensedInOrder( t => t == EvteRoInputLicense.LicenseTypeEnum.Full );
		}

		// Open dictionaries, and commercial ones whose licence type passes inLicensed. A dictionary
		// is commercial when an input licence of its library covers its key.
		private IList< EvteRoObj > GetLicensedInOrder( Predicate< EvteRoInputLicense.LicenseTypeEnum > inLicensed )
		{
			List< string > commercial = new List< string >();
			foreach( IEvteRoInputLicense license in DynDictionaryManager.GetInstance().GetAllInputLicenses() )
			{
				foreach( EvteRoKey covered in license.GetDictionaryKeyList() )
				{
					commercial.Add( covered.Key );
				}
			}
			EvteRoLicenseManager2 licenses = EvteRoLicenseManager2.GetInstance();
			return p_dictionaries.FindAll( d => ! commercial.Contains( d.GetKey().Key )
				|| inLicensed( licenses.GetLicenseType( d.GetKey() ) ) );
		}
	}
}
