/*
 * Lets the user step a selection word by word through the box's text, forward with SelectNext and
 * backward with SelectPrev. It wraps around at either end and treats a run between double quotes
 * as one word, selected without its quotes. Two stored indices record where the last selection
 * started and stopped; the selection, key-preview and Text handlers keep them current, and each
 * step searches from them. Paste and drop replace the whole text, Return is swallowed, and every
 * text change puts back the last assigned font.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using EvteRo.Util;

namespace EvteRo.Components
{
	// Selects each words in the box, enables selection of the katti word in the input box so it
	// can substitute the entire input box's text

	class InputBox : RichTextBox
	{
		/// <summary>
		/// Last font given to the Font property; OnTextChanged reapplies it after every text
		/// change.
		/// </summary>
		private Font originalFont;
		
		private int selectionStartIndex;
		/// <summary>
		/// The position SelectPrev searches backward from; any value at or past the end of the text
		/// becomes 0.
		/// </summary>
		public int SelectionStartIndex
		{
			get { return selectionStartIndex; }
			set 
			{
				selectionStartIndex = value;
				if( selectionStartIndex >= this.Text.Length )
				{
					selectionStartIndex = 0;
				}
			}
		}
		
		private int selectionStopIndex;
		/// <summary>
		/// One past the end of the last selection, where SelectNext resumes. Out-of-range values
		/// clamp to the last character, so 5 on "ab cd" is stored as 4, and clamp to 0 on empty
		/// text.
		/// </summary>
		public int SelectionStopIndex
		{
			get { return selectionStopIndex; }
			set 
			{
				selectionStopIndex = value;
				if( selectionStopIndex < 0 || selectionStopIndex >= this.Text.Length )
				{
					if( this.Text.Length > 0 )
					{
						selectionStopIndex = this.Text.Length - 1;
					}
					else
					{
						selectionStopIndex = 0;
					}
				}
			}
		}

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				this.SelectionStartIndex = 0;
				this.SelectionStopIndex = 0;
				base.Text = value;
			}
		}
		

		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				originalFont = value;
				base.Font = value;
			}
		}


		public InputBox() : base()
		{
            SelectionStartIndex = 0;//indexes for selection..
            SelectionStopIndex = 0;

			this.AllowDrop = true;

			this.originalFont = this.Font;
		}

		//-------------------------------
		// Select next word
		public void SelectNext()
		{
			bool quoted = false;

			if( SelectionStopIndex < 0 || SelectionStopIndex >= this.Text.Length )
			{
				SelectionStopIndex = 0;
			}
			int ix_Space = 0;//last index at which we have space
			// A stop index of 0 starts at the first character. Otherwise the search begins at the
			// space after the last selection, and when no space follows it wraps to the start.
			if( SelectionStopIndex > 0)
			{
				ix_Space = 	Text.IndexOf( ' ', SelectionStopIndex );
			}
			
			if( ix_Space < 0 )
			{
				ix_Space = 0;
				SelectionStartIndex = 0;
			}
			
			for( ;  ( ix_Space < this.Text.Length &&( Text[ ix_Space ] == ' ' ) ) ;  ix_Space++ )
			{
				//do nothing..;
			}

			// Maybe there are ' ' in the content...
			// Check " start
			if( this.Text.Length > ix_Space )
			{
				char firstChar = Text[ix_Space];
				// An opening quote is stepped over and the word then runs to the next quote, so a
				// quoted run such as "a b" selects a b.
				if( '\"'.Equals( firstChar ) )
				{
					quoted = true;
					ix_Space++;
				}
			}
			else // Check " stop
			{
				ix_Space = 0;
				for( ;  ( ix_Space < this.Text.Length &&( Text[ ix_Space ] == ' ' ) ) ;  ix_Space++ )
				{
					//do nothing..;
				}
				if( this.Text.Length > ix_Space + 1 )
				{
					char lastChar = Text[ix_Space];
					if( '\"'.Equals( lastChar ) )
					{
						quoted = true;
						ix_Space++;
					}
				}
			}

			int ix_EndSpace = -1;// index of the space, or closing quote, that ends the word
			if( quoted == false )
			{
				ix_EndSpace = Text.IndexOf( ' ', ix_Space );
				if( ix_EndSpace < 0 )
				{
					ix_EndSpace = this.Text.Length;
				}
			}
			else
			{
				ix_EndSpace = Text.IndexOf( '\"', ix_Space );
				if( ix_EndSpace < 0)
				{
					ix_EndSpace = this.Text.Length;
				}
			}
			// On "ab cd", from stop 0 the end is the space at 2, so ab is selected. The next call
			// selects cd, which ends at 5; that clamps to 4, no space follows 4, and the call
			// after that wraps back to ab.
			this.Select( ix_Space, ix_EndSpace - ix_Space );
			this.Focus();
			this.SelectionStartIndex = this.SelectionStart;
			this.SelectionStopIndex = this.SelectionStart + this.SelectionLength;
		}
       
       
        //------------------------------------------------
		public void SelectPrev()
		{
			bool quoted = false;

			if( selectionStartIndex >= Text.Length )
			{
				selectionStartIndex = Text.Length - 1;
			}
			// The space search and the loop land on the last character of the previous word, for
			// example 1 on "ab cd" from 3. With no earlier word, the search wraps to the last
			// non-space character.
			int ix_indexOfSpace = Text.LastIndexOf(' ', selectionStartIndex);

			for( ;  ( ix_indexOfSpace >= 0 &&( Text[ix_indexOfSpace] == ' ' ) ) ;  ix_indexOfSpace-- )
			{
				// do nothing.
			}

			if( ix_indexOfSpace < 0 )
			{
				ix_indexOfSpace = this.Text.Length - 1;
				
				for( ;  ( ix_indexOfSpace >= 0 &&( Text[ix_indexOfSpace] == ' ' ) ) ;  ix_indexOfSpace-- )
				{
					// do nothing.
				}
			}

			// Check " stop
			if( this.Text.Length > ( ix_indexOfSpace ) && ix_indexOfSpace > -1 )
			{
				char lastChar = Text[ ix_indexOfSpace ];
				if( '\"'.Equals( lastChar ) )
				{
					quoted = true;
					ix_indexOfSpace--;
				}
			}
			// Below index 0 there is nothing before it, so start again from the end.
			if( ix_indexOfSpace < 0 ) // Check " Start
			{
				ix_indexOfSpace = this.Text.Length - 1;
				if( ix_indexOfSpace < 0 )
				{
					ix_indexOfSpace = 0;
				}
				for( ;  ( ix_indexOfSpace > 0 &&( Text[ix_indexOfSpace] == ' ' ) ) ;  ix_indexOfSpace-- )
				{
					//do nothing..;
				}
				if( this.Text.Length > ix_indexOfSpace )
				{
					char firstChar = Text[ ix_indexOfSpace ];
					if( '\"'.Equals( firstChar ) )
					{
						quoted = true;
						ix_indexOfSpace--;
					}
				}
			}

			int ix_indexOfstartSpace = -1;
			if( quoted == false )
			{
				ix_indexOfstartSpace = Text.LastIndexOf( ' ', ix_indexOfSpace );
				if( ix_indexOfstartSpace < 0 )
				{
					ix_indexOfstartSpace = 0;
				}
				else
				{
					ix_indexOfstartSpace++;
				}
			}
			else
			{
				ix_indexOfstartSpace = Text.LastIndexOf( '\"', ix_indexOfSpace );
				if( ix_indexOfstartSpace < 0 )
				{
					ix_indexOfstartSpace = 0;
				}
				else
				{
					ix_indexOfstartSpace++;
				}
			}

			// The length includes the character at ix_indexOfSpace. Once ab is selected the start
			// index is 0, no space lies at or before 0, and the next call wraps to cd.
			this.Select( ix_indexOfstartSpace, ix_indexOfSpace + 1 - ix_indexOfstartSpace );
			this.Focus();
			this.SelectionStartIndex = this.SelectionStart;
			this.SelectionStopIndex = this.SelectionStart + this.SelectionLength;
		}

		//-------------------------------------------------

		protected override void OnLeave( EventArgs e )
		{
			base.OnLeave( e );
		}

		//-------------------------------------------------
		protected override void OnEnter( EventArgs e )
		{
			base.OnEnter( e );
		}
        //---------------------------------------
		// Don't allow new lines....
       		
        protected override void OnKeyDown(KeyEventArgs e)
		{
			if( e.KeyValue == (int)Keys.Return)
			{
				e.Handled = true;
			}
			base.OnKeyDown (e);
		}

		// Handle keys...
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			// Left and Right store the caret position at the moment of the press, directly in the
			// field, so SelectPrev works back from there; Return resets it to 0.
			if ( e.KeyCode == Keys.Right || e.KeyCode == Keys.Left )
			{
				selectionStartIndex = this.SelectionStart;
			}

			if ( e.KeyCode == Keys.Return )
			{
				selectionStartIndex = 0;
			}
			base.OnPreviewKeyDown(e);
		}

		//---------------------------------------
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Replaces the whole text with the clipboard's Unicode text through the Text setter,
			// which also resets both indices. Returning true consumes Ctrl+V even when there is no
			// text to paste.
			if (keyData == (Keys.Control | Keys.V))
			{
				// paste something
				if( Clipboard.ContainsText() )
				{
					this.Text = Clipboard.GetText( System.Windows.Forms.TextDataFormat.UnicodeText );
				}
				return true;
			}

			return base.ProcessCmdKey (ref msg, keyData);
		}

		//-------------------------------------------
		protected override void OnDragDrop( DragEventArgs drgevent)
		{
			// A dropped string, converted to text if needed, replaces the whole text.
			if ( drgevent != null )
			{
				object droppedData = drgevent.Data.GetData( "System.String", true );
				if ( droppedData != null )
				{
					this.Text = 	droppedData.ToString();
				}
			}
		}

		//-------------------------------------------
		protected override void OnSelectionChanged(EventArgs e)
		{
			// Both values go through the clamping setters, so a caret at the end of "ab" stores a
			// start index of 0 and a stop index of 1.
			SelectionStartIndex = this.SelectionStart;
			SelectionStopIndex = this.SelectionStart + this.SelectionLength;
			base.OnSelectionChanged (e);
		}

		//-------------------------------------------
		protected override void OnTextChanged(EventArgs e)
		{
			// The stored font is then passed back through the Font setter, so the whole box shows
			// the last assigned font.
			base.OnTextChanged (e);
			// Set the font back to original..
			Font = originalFont;

		}
	}
}
