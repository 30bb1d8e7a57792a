/*
 * Shows the high-score tables of three games in one Flash control. The constructor loads each
 * game's list, sorts it with HighscoreBean's default ordering, and passes all three lists together
 * with the tab to open first. The two-argument constructor chains to the one-argument constructor,
 * so everything is loaded before it stores the analysis form. When the lesson-end button fires,
 * the screen returns to that form if one was given, and otherwise to a page from navigation
 * history.
 */
using System;
using System.Collections.Generic;

using Priderex.MemoduxPlus.DB.Arena;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Arena;

namespace Priderex.MemoduxPlus.BL.Arena
{
	/// <summary>
	/// Zeigt die Highscore an.
	/// </summary>
	public class HighscoreForm : ArenaLessons
	{
		private System.ComponentModel.IContainer components = null;

		// Attribute zu den Lektion-Übungskomponenten
		private List<HighscoreBean> m_oOneFromFourList;
		private List<HighscoreBean> m_oCoinList;
		private List<HighscoreBean> m_oDeclineInTimeList;
        /// <summary>
        /// Stays null when the one-argument constructor is used; only the close handler reads it.
        /// </summary>
        private ContentForm m_oAnalysisContentForm;
        /// <summary>
        /// Chooses the tab the control opens on; all three lists are filled whichever tab is
        /// chosen.
        /// </summary>
        private HighscoreBean.ExcerciseType m_iTabToShow;

		/// <summary>
		/// Konstruktor, aufzurufende Klasse vor Aufruf setzen;
		/// Bereitet die Highscoreliste, die Übungs-Screen-Buttons vor;
		/// Aktiviert das Menu
		/// </summary>
		public HighscoreForm(HighscoreBean.ExcerciseType iTabToShow, ContentForm oAnalysisContentForm)
            :this(iTabToShow)
        {
			m_oAnalysisContentForm = oAnalysisContentForm;
        }

        /// <summary>
        /// Konstruktor, aufzurufende Klasse vor Aufruf setzen;
        /// Bereitet die Highscoreliste, die Übungs-Screen-Buttons vor;
        /// Aktiviert das Menu
        /// </summary>
		public HighscoreForm(HighscoreBean.ExcerciseType iTabToShow)
			: base(new HighscoreControl())
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Highscorelisten laden
            m_oOneFromFourList = ArenaLoader.loadHighscore(HighscoreBean.ExcerciseType.ONEFROMFOUR_EXERCISE);
			// List.Sort with no comparer relies on HighscoreBean's own comparison, and the
			// displayed rank order comes from it.
			m_oOneFromFourList.Sort();
            m_oCoinList = ArenaLoader.loadHighscore(HighscoreBean.ExcerciseType.COIN_EXERCISE);
			m_oCoinList.Sort();
            m_oDeclineInTimeList = ArenaLoader.loadHighscore(HighscoreBean.ExcerciseType.DECLINEINTIME_EXERCISE);
			m_oDeclineInTimeList.Sort();
            m_iTabToShow = iTabToShow;
            ((HighscoreControl)EmbeddedGUIControl).FLLessonEndClick += new HighscoreControl.FLLessonEndClickEventHandler(HighscoreForm_FLLessonEndClick);

            ((HighscoreControl)EmbeddedGUIControl).FillHighscore(m_oOneFromFourList, m_oCoinList, m_oDeclineInTimeList, m_iTabToShow);
            // Enables all menu controls once the tables have been handed to the control.
            MainFrame.Instance.EnableControlsAll(true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "HighscoreForm";
		}
		#endregion

        #region Hilfe
        /// <summary>
        /// Makes the entry to the desired help topics for this class
        /// </summary>
        /// <returns>page number string</returns>
        public override string getHelpPage()
        {
            // Returns one help page for every tab.
            return "131";
        }
        #endregion

        /// <summary>
        /// The stored analysis form takes priority over navigation history.
        /// </summary>
        private void HighscoreForm_FLLessonEndClick(object sender, FLLessonEndClickEventArgs e)
        {
            if (m_oAnalysisContentForm != null)
            {
                MainFrame.Instance.SetLayout(m_oAnalysisContentForm, false);
            }
            else
            {
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
            }
        }
	}
}
