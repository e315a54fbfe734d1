/*
 * A WinForms user control that shows one dictionary's caption bar (a book button and a name label)
 * above a panel of translation controls taken from a shared pool. Callers add entries through
 * AddTranslation or AddTranslation2, then call AllTranslationsAdded, which sets tab order and
 * either expands the control to the summed height of its children or collapses it to the caption
 * height when it has none. The expanded or collapsed state lives in p_expanded_state, and the last
 * known height of the translations panel is kept in p_translations_expanded_size so that
 * collapsing can be undone. Font size changes and resizes re-measure the children and refit the
 * height. ReturnGUIComponents hands the children back to the pool, while Dispose disposes them
 * instead.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using EvteRo.Util;
using EvteRo.GUI.Util;
using EvteRo.Dictionaries;


namespace EvteRo.Components
{
	public class DictionaryDisplayControl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Panel panel_DictionaryName;
		private TrapKeyButton button_Expand;
		private Panel panel_Translations;
		private Label label_DictionaryName;
		public enum ExpandedStateEnum {Expanded, Collapsed}

		/// <summary>
		/// Height of the translations panel that is restored on expanding. SetState saves it on
		/// collapse and SetHeight saves it after measuring.
		/// </summary>
		private int p_translations_expanded_size = 0;

		/// <summary>
		/// Backing field that should only be set through ExpandedState, so that SetState runs and
		/// the height follows the state.
		/// </summary>
		ExpandedStateEnum p_expanded_state;
		private float p_fontSize = 10f;

		#region Constructor and Disposer

		/// <summary>
		/// The font size is stored straight into the field rather than through FontSize, so
		/// SetFontSizeInControls does not run while the panel is still empty.
		/// </summary>
		public DictionaryDisplayControl(float inFontSize)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// With ResizeRedraw false, a resize does not force the whole control to repaint.
			this.ResizeRedraw = false;

			// Starting collapsed makes SetState save the panel's designed height as the expanded
			// size and shrink the control to the caption height.
			ExpandedState = ExpandedStateEnum.Collapsed;

			this.p_fontSize = inFontSize;

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
	
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel_DictionaryName = new System.Windows.Forms.Panel();
			this.label_DictionaryName = new System.Windows.Forms.Label();
			this.panel_Translations = new System.Windows.Forms.Panel();
			this.button_Expand = new TrapKeyButton();
			this.panel_DictionaryName.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_DictionaryName
			// 
			this.panel_DictionaryName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.panel_DictionaryName.Controls.Add(this.label_DictionaryName);
			this.panel_DictionaryName.Controls.Add(this.button_Expand);
			this.panel_DictionaryName.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_DictionaryName.Location = new System.Drawing.Point(0, 0);
			this.panel_DictionaryName.Name = "panel_DictionaryName";
			this.panel_DictionaryName.Size = new System.Drawing.Size(523, 20);
			this.panel_DictionaryName.TabIndex = 0;
			this.panel_DictionaryName.DoubleClick += new System.EventHandler(this.panel_DictionaryName_DoubleClick);
			this.panel_DictionaryName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_DictionaryName_MouseClick);
			// 
			// label_DictionaryName
			// 
			this.label_DictionaryName.AutoSize = true;
			this.label_DictionaryName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label_DictionaryName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_DictionaryName.Location = new System.Drawing.Point(26, 3);
			this.label_DictionaryName.Name = "label_DictionaryName";
			this.label_DictionaryName.Size = new System.Drawing.Size(64, 13);
			this.label_DictionaryName.TabIndex = 1;
			this.label_DictionaryName.Text = "Dictionary";
			this.label_DictionaryName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.label_DictionaryName_MouseDoubleClick);
			// 
			// panel_Translations
			// 
			this.panel_Translations.BackColor = System.Drawing.SystemColors.Window;
			this.panel_Translations.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_Translations.Location = new System.Drawing.Point(0, 20);
			this.panel_Translations.Name = "panel_Translations";
			this.panel_Translations.Size = new System.Drawing.Size(523, 181);
			this.panel_Translations.TabIndex = 1;
			// 
			// button_Expand
			// 
			this.button_Expand.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.button_Expand.BackgroundImage = global::EvteRo.Properties.Resources.TmpBook;
			this.button_Expand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button_Expand.FlatAppearance.BorderSize = 0;
			this.button_Expand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_Expand.Location = new System.Drawing.Point(0, 0);
			this.button_Expand.Name = "button_Expand";
			this.button_Expand.Size = new System.Drawing.Size(20, 20);
			this.button_Expand.TabIndex = 0;
			this.button_Expand.UseVisualStyleBackColor = false;
			this.button_Expand.Click += new System.EventHandler(this.button_Expand_Click);
			this.button_Expand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button_Expand_KeyDown);
			// 
			// DictionaryDisplayControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.panel_Translations);
			this.Controls.Add(this.panel_DictionaryName);
			this.DoubleBuffered = true;
			this.Name = "DictionaryDisplayControl";
			this.Size = new System.Drawing.Size(523, 201);
			this.Resize += new System.EventHandler(this.DictionaryDisplayControl_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DictionaryDisplayControl_KeyDown);
			this.panel_DictionaryName.ResumeLayout(false);
			this.panel_DictionaryName.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Event handling methods

		private void button_Expand_Click(object sender, System.EventArgs e)
		{
			ToggleExpanded();
		}

		private void label_DictionaryName_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ToggleExpanded();
		}

		#endregion

		#region Properties
		
		/// <summary>
		/// The setter calls SetState even when the value is unchanged. Setting Collapsed while
		/// already collapsed therefore saves the panel's current height of 0 as the expanded size.
		/// </summary>
		public ExpandedStateEnum ExpandedState
		{
			get
			{return p_expanded_state;}
			set
			{p_expanded_state = value; SetState();}
		}

		/// <summary>
		/// Pushes the new size to every child and refits the height of the control.
		/// </summary>
		public float FontSize
		{
			get
			{
				return p_fontSize;
			}
			set
			{
				this.p_fontSize = value;
				SetFontSizeInControls();
			}
		}

		/// <summary>
		/// Counts both kinds of display control, since both are added to the same panel.
		/// </summary>
		public int NoOfTranslations
		{
			get
			{
				return this.panel_Translations.Controls.Count;
			}
		}
		

		#endregion

		#region Methods for handling expanding and collapsing of the control
		private void ToggleExpanded()
		{
			if(ExpandedState == ExpandedStateEnum.Expanded)
			{
				ExpandedState = ExpandedStateEnum.Collapsed;
			}
			else
			{
				ExpandedState = ExpandedStateEnum.Expanded;
			}
		}

		/// <summary>
		/// Expanded height is the caption height plus the saved size; for example, 20 + 181 gives
		/// 201. On collapse, the panel height is read before it is zeroed; in the other order the
		/// saved size would always be 0.
		/// </summary>
		private void SetState()
		{
			if(this.p_expanded_state == ExpandedStateEnum.Expanded)
			{
				this.Height = panel_DictionaryName.Height + this.p_translations_expanded_size;
				button_Expand.BackgroundImage = global::EvteRo.Properties.Resources.TmpBookOpen;
			}
			else
			{
				this.p_translations_expanded_size = this.panel_Translations.Height;
				this.Height = panel_DictionaryName.Height;
				panel_Translations.Height = 0;
				button_Expand.BackgroundImage = global::EvteRo.Properties.Resources.TmpBook;
			}
		}
		#endregion


		#region Properties

		/// <summary>
		/// Resizing the caption panel moves the label and resizes the button, so both stay fitted
		/// to the new caption height.
		/// </summary>
		public Size DictionaryNamePanelSize
		{
			get
			{
				return this.panel_DictionaryName.Size;
			}
			set
			{
				this.panel_DictionaryName.Size = value;
				AdjustLabelPos();
				AdjustButtonSize();
			}

		}

		/// <summary>
		/// The label is bottom-aligned 2 pixels above the caption's lower edge, never above y = 1,
		/// and starts just right of the square button. For a caption of 20 and a label of 13, the
		/// label goes to x = 21, y = 5.
		/// </summary>
		private void AdjustLabelPos()
		{
			int labelYPos = this.panel_DictionaryName.Height - label_DictionaryName.Height - 2;
			if(labelYPos <1)
			{
				labelYPos = 1;
			}
			int labelXPos = this.panel_DictionaryName.Height + 1;
			label_DictionaryName.Location = new Point(labelXPos, labelYPos);
		}

		private void AdjustButtonSize()
		{
			// The button is kept square, with its side equal to the caption height.
			button_Expand.Size = new Size(this.panel_DictionaryName.Height, this.panel_DictionaryName.Height);	
		}

		public string DictionaryName
		{
			get
			{
				return this.label_DictionaryName.Text;
			}
			set
			{
				this.label_DictionaryName.Text = value;
			}
		}

		public Color CaptionBackColor
		{
			get
			{
				return this.panel_DictionaryName.BackColor;
			}
			set
			{
				this.panel_DictionaryName.BackColor = value;
			}
		}

		public Color TranslationBackColor
		{
			get
			{
				return this.panel_Translations.BackColor;
			}
			set
			{
				this.panel_Translations.BackColor = value;
			}
		}

		public Color ExpandButtonColor
		{
			get
			{
				return this.button_Expand.BackColor;
			}
			set
			{
				this.button_Expand.BackColor = value;
			}
		}

		
		#endregion



		#region Methods for Adding Translations

		/// <summary>
		/// Does not resize the control; AllTranslationsAdded must follow. Under Dock Top, the child
		/// at the highest index is laid out first, so the most recently added entry appears at the
		/// top.
		/// </summary>
		public void AddTranslation(string inWord, string inTranslationText)
		{
			TranslationDisplayControl dispCtrl = GUIComponentPool.GetInstance().GetTranslationDisplayControl();
			
			dispCtrl.SetTexts(inWord, inTranslationText);
			dispCtrl.Dock = DockStyle.Top;
			this.panel_Translations.Controls.Add(dispCtrl);
		}


		public void AddTranslation(Translation inTranslation)
		{

			//Create a string of all Tranlations
			StringBuilder translationBuilder = new StringBuilder();
			// An entry whose Translations list is null or empty is skipped and adds no control.
			if(inTranslation.Translations != null && inTranslation.Translations.Count > 0) //Must be a Translation and not a message
			{
				bool isFirst = true;
				// The strings are joined with newlines, so a list of "a" and "b" becomes "a", a
				// newline, then "b".
				foreach(string trans in inTranslation.Translations)  //There are always at least one translation.
				{
					if(!isFirst)
					{
						translationBuilder.Append(Environment.NewLine);
					}
					translationBuilder.Append(trans);
					isFirst = false;
				}


				string word = inTranslation.Word;


				TranslationDisplayControl dispCtrl = GUIComponentPool.GetInstance().GetTranslationDisplayControl();
			
				dispCtrl.SetTexts(word, translationBuilder.ToString());
				dispCtrl.Dock = DockStyle.Top;
				this.panel_Translations.Controls.Add(dispCtrl);
				
			}
		}

		/// <summary>
		/// Any exception from fetching, filling or adding the control is caught, so the entry is
		/// left out. It is written to the trace only when debug output is enabled.
		/// </summary>
		public void AddTranslation2(Translation2 inTranslation2, Panel inContainingPanel)
		{
			try
			{
				Translation2DisplayControl tr2DispCtrl = GUIComponentPool.GetInstance().GetTranslation2DisplayControl(inContainingPanel);
				tr2DispCtrl.SetTranslation2Object(inTranslation2);
				
				tr2DispCtrl.Dock = DockStyle.Top;
				this.panel_Translations.Controls.Add(tr2DispCtrl);
			}
			catch(Exception ex)
			{
				if(AppSettings.GetAppSettings().EnableDebugOutput)
				{
					Trace.WriteLine("Cannot add translation2: " + ex.Message, "DictioanryDispCtrl");
					Trace.Flush();
				}
			}
		}

		/// <summary>
		/// Puts a placeholder into a RichTextBox, splices the given RTF fragment into the generated
		/// markup in its place, and reads back the resulting plain text.
		/// </summary>
		private string RtfToStr(string rtfStr)
		{
			RichTextBox rtb = new RichTextBox();

			rtb.Text = "$$$TEXT$$$";
			rtb.Rtf = rtb.Rtf.Replace("$$$TEXT$$$", rtfStr);
			return rtb.Text;
		}

		/// <summary>
		/// Must be called so that we know when adjust control height and expand or collapse
		/// </summary>
		public void AllTranslationsAdded()
		{
			// Tab order is set before sizing so that both work on the final set of children.
			SetTabIndex();
			AutoExpandCollapseControl();
		}

		/// <summary>
		/// This way we get the last translation control to be the first item to tab from.
		/// </summary>
		private void SetTabIndex()
		{
			// Children get descending tab indexes; with three children, indexes 0, 1 and 2 get tab
			// indexes 2, 1 and 0. The last added child, shown at the top, therefore comes first in
			// tab order.
			int max = panel_Translations.Controls.Count;
			foreach(Control ctrl in this.panel_Translations.Controls)
			{
				max--;
				ctrl.TabIndex = max;
			}
		}


		#endregion

		#region Methods for handling expanding and collapsing of the control

		private void panel_DictionaryName_DoubleClick(object sender, System.EventArgs e)
		{
			ToggleExpanded();
		}

		private void AutoExpandCollapseControl()
		{
			if(panel_Translations.Controls.Count > 0)
			{
				// Expanding first sizes the control from the saved size, and SetHeight then
				// replaces that size with the measured one.
				ExpandedState = ExpandedStateEnum.Expanded;
				SetHeight();
			}
			else
			{
				ExpandedState = ExpandedStateEnum.Collapsed;
				if(this.Height != panel_DictionaryName.Height)
				{
					this.Height = panel_DictionaryName.Height;
				}
			}
		}

		/// <summary>
		/// Refits only a control that is already expanded, so a collapsed one stays collapsed. An
		/// expanded control with no children is collapsed to the caption height.
		/// </summary>
		private void DoExpandCollapseControl() //Just like auto only won't expand first time.
		{
			if(panel_Translations.Controls.Count > 0 && ExpandedState == ExpandedStateEnum.Expanded)
			{
				SetHeight();
			}
			else
			{
				if(ExpandedState == ExpandedStateEnum.Expanded)
				{
					ExpandedState = ExpandedStateEnum.Collapsed;
					this.Height = panel_DictionaryName.Height;
				}
			}
		}

		private void panel_DictionaryName_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(panel_Translations.Controls.Count > 0)
			{
				// The last child is the one shown at the top, so a click on the caption focuses
				// the topmost entry.
				panel_Translations.Controls[panel_Translations.Controls.Count - 1].Focus(); //Make focus first.
			}
		}
		
		/// <summary>
		/// Does not re-measure the children; the height comes from the saved expanded size.
		/// </summary>
		public void Expand()
		{
			if(ExpandedState == ExpandedStateEnum.Collapsed)
			{
				ExpandedState = ExpandedStateEnum.Expanded;
			}
		}

		/// <summary>
		/// When setting fontsize from general settings and sending in the panel to all controls.
		/// </summary>
		private void SetFontSizeInControls()
		{
			// The loop casts each child to UserControl, so any other kind of child would throw
			// here.
			foreach(UserControl ctrl in panel_Translations.Controls)
			{
				if(ctrl is TranslationDisplayControl)
				{
					((TranslationDisplayControl)ctrl).FontSize = this.FontSize;
				}
				else if(ctrl is Translation2DisplayControl)
				{
					((Translation2DisplayControl)ctrl).FontSize = this.FontSize;
				}
			}
			DoExpandCollapseControl(); //To adjust the heights if fontsize has changed the height of a control.
		}

		/// <summary>
		/// Children of other types add nothing to the height. For children of 40 and 60 and a
		/// caption of 20, the panel becomes 100 and the control 120. The 100 is also saved for
		/// later expands.
		/// </summary>
		private void SetHeight()
		{
			int newHeight = 0;
			foreach(Control ctrl in panel_Translations.Controls)
			{
				if(ctrl is TranslationDisplayControl)
				{
					newHeight += ((TranslationDisplayControl)ctrl).GetCurrentHeight();
				}
				if(ctrl is Translation2DisplayControl)
				{
					newHeight += ((Translation2DisplayControl)ctrl).GetCurrentHeight();
				}
			}

			panel_Translations.Height = newHeight;
			this.p_translations_expanded_size = newHeight;

			//Add panel_dictionaryName height
			newHeight += panel_DictionaryName.Height;

			// Changing Height raises Resize, whose handler re-enters SetHeight through
			// DoExpandCollapseControl. This check lets that nested call stop once the height
			// already matches.
			if(this.Height != newHeight)
			{
				this.Height = newHeight;
			}
		}
		#endregion

		#region Keyboard Navigation

		private void button_Expand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Up and Down become Shift+Tab and Tab, moving focus to the previous or next control.
			// Marking the event handled stops the default arrow handling.
			if(e.KeyCode == Keys.Up)
			{
				SendKeys.Send("+{TAB}");
				e.Handled = true;
			}
			else if(e.KeyCode == Keys.Down)
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}
		private void DictionaryDisplayControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Up)
			{
				SendKeys.Send("+{TAB}");
				e.Handled = true;
			}
			else if(e.KeyCode == Keys.Down)
			{
				SendKeys.Send("{TAB}");
				e.Handled = true;
			}
		}
		#endregion

		#region Methods for returning Translation Display Controls to pool.

		/// <summary>
		/// Return and clear all answered translations. 
		/// Must be called before closing dictionaryForm
		/// </summary>
		public void ReturnGUIComponents()
		{
			// Each child is handed back to the pool by index, then the panel is cleared so it no
			// longer holds the pooled controls.
			int max = this.panel_Translations.Controls.Count;
			
			if(max > 0)
			{
				for(int i=0; i < max; i++)
				{
					UserControl ctrl = (UserControl)this.panel_Translations.Controls[i];
					GUIComponentPool.GetInstance().ReturnDisplayControl(ctrl);
				}
			}
			this.panel_Translations.Controls.Clear();
		}

		/// <summary>
		/// Because this method is declared with new, it hides Component.Dispose. It runs only
		/// through a DictionaryDisplayControl reference; calls through IDisposable or a base
		/// reference skip it.
		/// </summary>
		public new void Dispose()
		{
			if(AppSettings.GetAppSettings().EnableDebugOutput)
			{
				Trace.WriteLine("Dispose DictionaryDisplayControl (" + DictionaryName + ")", "Dispose");
			}

			int max = this.panel_Translations.Controls.Count;
			
			if(max > 0)
			{
				max--;
				// Disposing a child removes it from its parent's Controls, so walking backwards
				// keeps the remaining indexes valid.
				for(int i=max; i >= 0; i--)
				{
					UserControl ctrl = (UserControl)this.panel_Translations.Controls[i];
					ctrl.Dispose();
				}
			}
			this.panel_Translations.Controls.Clear();	
			this.panel_Translations.Dispose();
			this.button_Expand.Dispose();
			this.label_DictionaryName.Dispose();
			this.panel_DictionaryName.Dispose();

			this.panel_DictionaryName.Controls.Clear();
			this.panel_DictionaryName.Dispose();

			// Runs the protected override, which disposes the designer components and then the
			// base control.
			this.Dispose(true);

		}

		#endregion

		private void DictionaryDisplayControl_Resize(object sender, System.EventArgs e)
		{
			// Each child first recomputes its own height for the new size, so the refit that
			// follows measures up-to-date heights.
			foreach(Control ctrl in panel_Translations.Controls)
			{
				if(ctrl is TranslationDisplayControl)
				{
					((TranslationDisplayControl)ctrl).SetHeight();
				}
				if(ctrl is Translation2DisplayControl)
				{
					((Translation2DisplayControl)ctrl).SetHeight();
				}
			}
			DoExpandCollapseControl(); //To adjust the heights if fontsize has changed the height of a control.
		}
		

		
	}
}
