/*
 * Pairs a word with its translations and renders them as the word, a colon, then each
 * translation's text appended in order with no separator.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EvteRo.Dictionaries;

namespace EvteRo.Util
{
    // Trasnlation history used for tooltip...

	public class TranslationHistoryItem
	{
		public string Word;
		public IList< ITranslationBase > TranslationList;

		//----------------------------------------
		public override string ToString()
		{
			string text = this.Word + ": " ;
			foreach( ITranslationBase trans in this.TranslationList )
			{
				// Entries of any other ITranslationBase type are left out of the text.
				if( trans is Translation )
				{
					text += trans;
				}
				else if( trans is Translation2 )
				{
					text += trans;
				}
			}
			return text;
		}
	}
}
