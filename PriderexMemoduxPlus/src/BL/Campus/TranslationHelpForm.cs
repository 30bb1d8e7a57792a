/*
 * Separate Flash window that shows help for an item of a translation text. The caller passes a
 * headline, translations in four languages, a note on forms and an example, and DisplayHelp
 * forwards them unchanged to the embedded TranslationHelpControl. The window sizes its Flash area
 * to 500 by 400 and closes itself when the movie reports a close click.
 */
using System;
using System.Drawing;
using Priderex.MemoduxPlus.GUI.Flash.Campus;

namespace Priderex.MemoduxPlus.BL.Campus
{
	/// <summary>
	/// Zeigt Informationen zu Bildern in Klammern im Übersetzungstext an.
	/// </summary>
	public class TranslationHelpForm : IndependentFlashWindow
	{

		#region Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion
		/// <summary>
		/// InitializeComponent sets Text to the class name, so the assignment of "Hilfe" must come
		/// after it to become the visible title.
		/// </summary>
		public TranslationHelpForm() : base(new TranslationHelpControl())
		{
						
			InitializeComponent();

			FlashSize = new System.Drawing.Size(500, 400);
			Text = "Hilfe";

			((TranslationHelpControl)EmbeddedGUIControl).FLCloseClick+=new Priderex.MemoduxPlus.GUI.Flash.Campus.TranslationHelpControl.FLCloseClickEventHandler(TranslationHelpForm_FLCloseClick);
		}

		#region FlashEventHandler
		/// <summary>
		/// Closing the window is the only response to the movie's close button; the resources are
		/// released in Dispose below.
		/// </summary>
		private void TranslationHelpForm_FLCloseClick( object sender, System.EventArgs e )
		{
			Close();
		}
		#endregion

		/// <summary>
		/// Displays the information.
		/// </summary>
		/// <param name="strHeadline">The str headline.</param>
		/// <param name="strTranslationDE">The str translation DE.</param>
		/// <param name="strTranslationEN">The str translation EN.</param>
		/// <param name="strTranslationFR">The str translation FR.</param>
		/// <param name="strTranslationIT">The str translation IT.</param>
		/// <param name="strFormenCave">The str formen cave.</param>
		/// <param name="strExemplum">The str exemplum.</param>
		public void DisplayHelp( string strHeadline, string strTranslationDE, string strTranslationEN, string strTranslationFR, string strTranslationIT, string strFormenCave, string strExemplum )
		{
			//Flashnachricht
			((TranslationHelpControl)EmbeddedGUIControl).DisplayHelp(strHeadline, strTranslationDE, strTranslationEN, strTranslationFR, strTranslationIT, strFormenCave, strExemplum);
		}
		
/// <summary>
		/// Returns the helppage.
		/// </summary>
		public override string getHelpPage()
		{
			// Returns a fixed help page identifier for this window.
			return "127";
		}

		#region Designer generated code - DO NOT CHANGE !
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit dispose, but the base class is always
			// called.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "TranslationHelpForm";
		}
		#endregion
	}
}
