/*
 * Shows help on word formation in its own Flash window, which is 500 by 400 and titled "Hilfe".
 * Callers pass a headline, a word and its translation through DisplayHelp, which forwards them to
 * the movie. The movie's close button closes the window.
 */
using System;
using Priderex.MemoduxPlus.GUI.Flash.Campus;
using Priderex.MemoduxPlus.GUI.CSharp;

namespace Priderex.MemoduxPlus.BL.Campus
{
	/// <summary>
	/// Summary description for WordFormationHelpForm.
	/// </summary>
	public class WordFormationHelpForm : IndependentFlashWindow
	{
		private System.ComponentModel.IContainer components;

		public WordFormationHelpForm():base(new WordFormationHelpControl())
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.FlashSize = new System.Drawing.Size(500, 400);

			// Runs after InitializeComponent, so it replaces the designer title
			// "WordFormationHelpForm".
			this.Text = "Hilfe";
			((WordFormationHelpControl)this.EmbeddedGUIControl).FLCloseClick += new WordFormationHelpControl.FLCloseClickEventHandler(this.WordFormationHelpForm_FLCloseClick);
		}

		#region events

		private void WordFormationHelpForm_FLCloseClick(object sender, EventArgs e)
		{
			this.Close();
		}		

		#endregion
		
		public void DisplayHelp (String strHeadline, String strWord, String strTranslation)
		{
			((WordFormationHelpControl)EmbeddedGUIControl).DisplayHelp (strHeadline, strWord, strTranslation);
		}
		
		/// <summary>
		/// Returns the identifier of this window's help page.
		/// </summary>
		public override String getHelpPage()
		{
			return "62";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "WordFormationHelpForm";
		}
		#endregion

	}
}
