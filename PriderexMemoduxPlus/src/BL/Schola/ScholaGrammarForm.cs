/*
 * Hosts the grammar selection Flash control inside the lesson base form and turns its end, forward
 * and back clicks into page switches. Each switch creates the target page with ObjectFactory from
 * the class name the Flash movie reports and hands it to MainFrame.SetLayout. The constructor
 * enables the main frame controls, subscribes the three handlers and, when the user's grammar
 * shortcut flag is set, hides the selection part of the control. Going back differs from the other
 * two paths: it first counts the forms for the current learn group selection and passes that count
 * to the constructor of the target page.
 */
using System;
using Priderex.MemoduxPlus.BL.Schola;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Schola;

namespace Priderex.MemoduxPlus.BL.Schola
{
	public class ScholaGrammarForm : ScholaLessons
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "ScholaGrammarForm";
		}
		#endregion

		/// <summary>
		/// The base form receives a fresh ScholaGrammarControl, which is why every cast of
		/// EmbeddedGUIControl to ScholaGrammarControl in this class is expected to succeed.
		/// </summary>
		public ScholaGrammarForm() : base( new ScholaGrammarControl() )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			MainFrame.Instance.EnableControls( false, true, true, true, true, true );
			((ScholaGrammarControl)EmbeddedGUIControl).FLEndClick+=new ScholaGrammarControl.FLEndClickEventHandler(ScholaGrammarForm_FLEndClick);
			((ScholaGrammarControl)EmbeddedGUIControl).FLNavigateForwardClick+=new ScholaGrammarControl.FLNavigateForwardClickEventHandler(ScholaGrammarForm_FLNavigateForwardClick);
			((ScholaGrammarControl)EmbeddedGUIControl).FLNavigateBackClick+=new ScholaGrammarControl.FLNavigateBackClickEventHandler(ScholaGrammarForm_FLNavigateBackClick);

			//when the shortcut mode is activated we directly start the test
			if (DataContainer.Instance.User.ScholaGrammarShortcut)
			{
				((ScholaGrammarControl)EmbeddedGUIControl).SetShowSelectionVisible(false);
			}
		}

		/// <summary>
		/// The new page is built purely from the class name sent by the Flash movie, so the movie
		/// decides where forward navigation goes.
		/// </summary>
		private void ScholaGrammarForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
		{
			if (!e.BLRelClassname.Contains("SelectTestType")) //this dirty workaround is needed to prevent the cursor from beeing
			{ //deleted by ScholaTestForm would be deleted eventually
				MainFrame.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			}

			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname),false);
		}

		/// <summary>
		/// The end click is handled exactly like a forward click, but it never changes the cursor.
		/// </summary>
		private void ScholaGrammarForm_FLEndClick(object sender, FLNavigateForwardClickEventArgs e)
		{
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname),false);
		}

		/// <summary>
		/// The wait cursor is always shown here, because counting the forms below queries the
		/// database before the next page exists.
		/// </summary>
		private void ScholaGrammarForm_FLNavigateBackClick(object sender, FLNavigateForwardClickEventArgs e)
		{
			MainFrame.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			
			// The count covers the forms of every learn group in
			// LearnGroupSelection.Instance.AllSelectionWrapper for the current series code, and it
			// becomes the only constructor argument of the target page.
			int iMaxSelectedLecture = DB.ObjectLoader.countFormsForLearnGroups(LearnGroupSelection.Instance.AllSelectionWrapper, Tools.ResourcesLocations.GetSeriesCode());
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, new object[]{iMaxSelectedLecture}),false);
		}

		/// <summary>
		/// Returns a fixed help page identifier for this screen; the other screens override
		/// getHelpPage with their own values.
		/// </summary>
		public override string getHelpPage()
		{
			return "11";
		}

	}
}
