/*
 * Lets the learner pick the word class for an inflection drill, then hands the shared parameter
 * container on to the slider settings page. The constructor stores the container and tells the
 * control the lesson title and which word classes have words. Picking a class writes it and a
 * matching German title into the container, counts the available items for the last selected
 * lesson and sets the count defaults before navigating on.
 */
using System;
using System.Windows.Forms;

using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.Arena;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.Flash.Arena;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Memobox;

namespace Priderex.MemoduxPlus.BL.Arena
{
	/// <summary>
	/// This BLForm chooses the word class for the inflection training
	/// </summary>
	
	public class SelectInflectTimeForm : ArenaLessons
	{
		#region VariableDeclaration
		private System.ComponentModel.IContainer components = null;
		private InflectSliderParameterContainer m_oParams;
		#endregion VariableDeclaration


		#region constructor/destructor
		public SelectInflectTimeForm(InflectSliderParameterContainer oParams, bool bExistSubstantive, bool bExistAdjectives, bool bExistPronouns, bool bExistVerbs)
            : base(new SelectInflectTimeControl())
		{
			InitializeComponent();

			((SelectInflectTimeControl) this.EmbeddedGUIControl).FLNavigateBackClick += new SelectInflectTimeControl.FLNavigateBackClickEventHandler(SelectInflectTimeForm_FLNavigateBackClick);
			((SelectInflectTimeControl) this.EmbeddedGUIControl).FLStartLessonParameterisedClick += new SelectInflectTimeControl.FLStartLessonParameterisedClickEventHandler(SelectInflectTimeForm_FLStartLessonParameterisedClick);
				
			// This same object is changed by the start handler and passed on to the next page; it
			// is not copied.
			m_oParams = oParams;
			((SelectInflectTimeControl) this.EmbeddedGUIControl).SetLessonParams(m_oParams.LessonTitle, bExistAdjectives, bExistPronouns, bExistSubstantive, bExistVerbs);

			// Enable/Disable Navigation, Help and OK buttons
			MainFrame.Instance.EnableControls( false, true, true, true, true, true);
		}
		#endregion constructor/destructor
		
		#region GUI events
		private void SelectInflectTimeForm_FLStartLessonParameterisedClick(object sender, FLParameterisedClickEventArgs e)
		{
			// Only the first parameter is read, and an unmatched value leaves the word class and
			// title unchanged. The pronoun choice stores Pronomina, not the button value.
			switch(e.Parameter[0])
			{
				case "Substantiv":
					m_oParams.LessonTitle = "- Deklinieren von Substantiven -";
					m_oParams.SelectedWordclass = "Substantiv";
					break;
				case "Pronomen":
					m_oParams.LessonTitle = "- Deklinieren von Pronomen -";
					m_oParams.SelectedWordclass = "Pronomina";
					break;
				case "Adjektiv":
					m_oParams.LessonTitle = "- Deklinieren von Adjektiven -";
					m_oParams.SelectedWordclass = "Adjektiv";
					break;
				case "Verb":
					m_oParams.LessonTitle = "- Konjugieren von Verben -";
					m_oParams.SelectedWordclass = "Verb";
					break;
			}

			MainFrame.SetCursor(Cursors.WaitCursor);
			// Counts for the last entry of SelectedLectionnumbers, so at least one lesson must be
			// selected.
			m_oParams.MaxCount = ArenaLoader.countFolders(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count-1], DataContainer.Instance.User.getSeriesCode(), m_oParams.SelectedWordclass);
			// Default and selected count are both half the maximum, rounded down, and never below
			// 1. A maximum of 7 gives 3; a maximum of 1 or 0 gives 1.
			m_oParams.SelectedCount = m_oParams.DefaultCount = m_oParams.MaxCount > 1 ? m_oParams.MaxCount/2 : 1;
			MainFrame.SetCursor(Cursors.Default);
			
			// The next page receives the container as its only constructor argument.
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject("Arena.DoubleSliderSettingForm", new object[]{m_oParams}), false);
		}

		private void SelectInflectTimeForm_FLNavigateBackClick(object sender, EventArgs e)
		{
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject((string)NavigationHistory.Instance.GetPreviousPage()), false);
		}
		#endregion GUI events

		public override string getHelpPage()
		{
			return "18";
		}

		#region Windows Form Designer generated code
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


		///<summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "SelectInflectTimeForm";
		}
		#endregion
	}
}
