using System;
using System.Collections.Generic;
using EvteRo.Common.Util;
using EvteRo.Util;

namespace EvteRo.Dictionaries
{
	// One loaded dictionary, plain (IEvteRo) or RTF (IEvteRo2), behind one set of calls.
	public class EvteRoObj
	{
		private readonly IEvteRo p_dict;
		private readonly IEvteRo2 p_dict2;

		public EvteRoObj( IEvteRoBase inDictionary )
		{
			p_dict = inDictionary as IEvteRo;
			p_dict2 = inDictionary as IEvteRo2;
		}

		public EvteRoKey GetKey()
		{
			return p_dict != null ? p_dict.GetDictionaryKey() : p_dict2.GetDictionaryKey();
		}

		public string GetVersion()
		{
			return p_dict != null ? p_dict.GetVersion() : p_dict2.GetVersion();
		}

		public string GetInputLanguage()
		{
			return p_dict != null ? p_dict.GetInputLanguage() : p_dict2.GetInputLanguage();
		}

		// The dictionary's name in the menu language, from its text id.
		public string GetName()
		{
			string textId = p_dict != null ? p_dict.GetTextId() : p_dict2.GetTextId();
			return TextManager.GetInstance().GetText( textId );
		}

		// Translation results for an IEvteRo, Translation2 results for an IEvteRo2.
		public IList< ITranslationBase > TranslateWord( string word, Constants.TextLanguage inLang )
		{
			IList< ITranslationBase > result = new List< ITranslationBase >();
			if( p_dict != null )
			{
				foreach( Translation t in p_dict.TranslateWord( word, inLang ) ?? new List< Translation >() )
				{
					result.Add( t );
				}
			}
			else
			{
				foreach( Translation2 t in p_dict2.TranslateWord( word, inLang ) ?? new List< Translation2 >() )
				{
					result.Add( t );
				}
			}
			return result;
		}

		public bool CanSuggestWords()
		{
			return p_dict != null ? p_dict.CanSuggestWords() : p_dict2.CanSuggestWords();
		}

		public IList< string > SuggestWords( string word, Constants.TextLanguage inLang )
		{
			return p_dict != null ? p_dict.SuggestWords( word, inLang ) : p_dict2.SuggestWords( word, inLang );
		}

		// Only IEvteRo2 dictionaries take a preferred number of translations.
		public void SetPreferredMaxNoOfTranslations( int inMax )
		{
			if( p_dict2 != null )
			{
				p_dict2.SetPreferredMaxNoOfTranslations( inMax );
			}
		}
	}
}
