/*
 * Runs a timed, self-advancing flashcard lesson over the current user's vocables. The constructor
 * loads and shuffles the list, points at the first translation of the first vocable and starts a
 * short delay timer. That timer's tick starts the card timer and shows the first card. ShowVocable
 * picks the prompt direction from the user's settings, fills the answer fields and starts a
 * one-shot timer that later reveals them. The card timer and the Next, Previous and Pause buttons
 * all move through the shared counters m_iCounter (vocable) and m_iCurrentCountOfVocable
 * (translation), and all read or set the m_bTimerRuns flag.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.Memobox;
using Priderex.MemoduxPlus.GUI.Flash.Memobox;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB.EntityClasses;

namespace Priderex.MemoduxPlus.BL.Memobox
{
	public class MemoboxLearningForm : MemoboxLessons
	{
		#region VariableDeclaration

		
		static private Logger logger = Logger.getLogger(typeof(MemoboxLearningForm));
		/// <summary>
		/// Vocables of the lesson in shuffled order. The list is filled once in the constructor and
		/// always indexed with m_iCounter - 1.
		/// </summary>
		private IList m_oVocableList;
		/// <summary>
		/// 1-based position of the current vocable, from 1 to m_iMaxQuestionCounter, which holds
		/// the list size.
		/// </summary>
		private int m_iCounter = 1;
		private int m_iMaxQuestionCounter = 1;
		/// <summary>
		/// 1-based index of the translation on screen for the current vocable. A vocable with three
		/// translations is shown as three cards, numbered 1 to 3, before m_iCounter moves on.
		/// </summary>
		private int m_iCurrentCountOfVocable = 1;
		private int m_iMaxCountOfVocable = 1;
		/// <summary>
		/// The answer strings below are computed when a card is shown and held until the reveal
		/// timer displays them.
		/// </summary>
		private string m_strTranslations;
		private string m_strFormsCave;
		private string[] m_aExemplum;
		private string m_strForeignWords1;
		private string m_strForeignWords2;
		private string m_strWord;
		private VocableBean m_oVocable;
		/// <summary>
		/// Auto-advance timer: each tick, every 5000 ms, moves to the next card.
		/// </summary>
		private System.Windows.Forms.Timer m_oVocableTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// One-shot reveal timer: it is restarted for each card and stops itself on its first tick,
		/// 1000 ms later.
		/// </summary>
		private System.Windows.Forms.Timer m_oShowVocableTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// One-shot delay of 1500 ms before the first card appears.
		/// </summary>
		private System.Windows.Forms.Timer m_oStartLessonTimer;
		/// <summary>
		/// False while paused, after a manual Next or Previous, and at the end of the lesson. While
		/// it is false the card-timer tick does nothing, and the pause button restarts the timer
		/// instead of stopping it.
		/// </summary>
		private bool m_bTimerRuns = true;
		private System.ComponentModel.IContainer components = null;

		#endregion VariableDeclaration
        
		public MemoboxLearningForm() : base(new MemoboxLearningControl())
		{			
			InitializeComponent();

			((MemoboxLearningControl) this.EmbeddedGUIControl).FLLessonEndClick += new MemoboxLearningControl.FLLessonEndClickEventHandler(this.MemoboxLearningForm_FLLessonEndClick);
			((MemoboxLearningControl) this.EmbeddedGUIControl).FLLessonNextClick += new MemoboxLearningControl.FLLessonNextClickEventHandler(this.MemoboxLearningForm_FLLessonNextClick);
			((MemoboxLearningControl) this.EmbeddedGUIControl).FLLessonPauseClick += new MemoboxLearningControl.FLLessonPauseClickEventHandler(this.MemoboxLearningForm_FLLessonPauseClick);
			((MemoboxLearningControl) this.EmbeddedGUIControl).FLLessonPreviousClick += new MemoboxLearningControl.FLLessonPreviousClickEventHandler(this.MemoboxLearningForm_FLLessonPreviousClick);
			
			// Enable Help-, Pause-, Stop-, SoundOn/Off-, Navigation and Printing button
			MainFrame.Instance.EnableControls( false, true, true, false, false, true);

			this.m_oVocableTimer.Interval = 5000;
			this.m_oVocableTimer.Tick += new System.EventHandler(this.m_oVocableTimer_Tick);

			this.m_oShowVocableTimer.Interval = 1000;
			this.m_oShowVocableTimer.Tick += new System.EventHandler(this.m_oShowVocableTimer_Tick);
			
			// The list must be loaded before the counters below read it. At least one vocable is
			// needed, because the first entry is read right away.
			this.LoadVocables();
			
			this.m_iCounter = 1;
			this.m_iMaxQuestionCounter = m_oVocableList.Count;

			this.m_iCurrentCountOfVocable = 1;
			this.m_oVocable = ((VocableBean)m_oVocableList[m_iCounter - 1]);
			this.m_iMaxCountOfVocable = m_oVocable.getTranslations().Count; 

			this.m_oStartLessonTimer = new System.Windows.Forms.Timer();
			this.m_oStartLessonTimer.Interval = 1500;
			this.m_oStartLessonTimer.Tick += new System.EventHandler(this.m_oStartLessonTimer_Tick);

			this.Load += new System.EventHandler(this.MemoboxLearningForm_Load);
		

			// Nothing is shown until this delay elapses.
			this.m_oStartLessonTimer.Start();
		}

		private void MemoboxLearningForm_Load(object sender, System.EventArgs e)
		{
		}

		private void m_oStartLessonTimer_Tick(object sender, System.EventArgs e)
		{
			// Stopped on its first tick so that the delay runs only once.
			this.m_oStartLessonTimer.Stop();
			this.m_oVocableTimer.Start();
			ShowVocable();
			
		}

		private void LoadVocables()
		{
			// Shuffled after loading, so the order differs from lesson to lesson.
			m_oVocableList = MemoboxAccessAdapter.loadVocables(DataContainer.Instance.User);
			m_oVocableList = CollectionServices.RandomizeIList(m_oVocableList);
		}

		private void ShowVocable()
		{		
			// Direction 1 shows the Latin word first; any other value shows the German
			// translations first.
			if (DataContainer.Instance.User.Translationdirection == 1)
				ShowLatinVocable();
			else
				ShowGermanVocable();
		}

		private void ShowLatinVocable()
		{
			// Both counters must be in range here. The vocable and its translation are read at the
			// current 1-based positions.
			m_oVocable = ((VocableBean) m_oVocableList[m_iCounter - 1]);
			TranslationBean oTranslationBean = (TranslationBean) m_oVocable.getTranslations()[m_iCurrentCountOfVocable - 1];
			m_strWord = m_oVocable.getWord();
			// The translations relevant up to the selected lesson are joined with commas and
			// become the answer.
			m_strTranslations = CollectionServices.CreateFormattedString(oTranslationBean.getRelevantTranslationsUptoSelectedLesson(),",", false);
			m_strFormsCave = m_oVocable.getFormenCaveString();
			m_aExemplum = oTranslationBean.getJunkturs();
			List<string> oForeignWordList = new List<string>(m_oVocable.getForeignWords());
			// The first two foreign words go to one string and the next two to another.
			// getForeignWords must therefore return at least four entries, or GetRange throws.
			m_strForeignWords1 = CollectionServices.CreateFormattedString(oForeignWordList.GetRange(0, 2).ToArray(), "", true);
			m_strForeignWords2 = CollectionServices.CreateFormattedString(oForeignWordList.GetRange(2, 2).ToArray(), "", true);
		

			((MemoboxLearningControl)this.EmbeddedGUIControl).DisplayWord(m_iCounter, m_iMaxQuestionCounter, m_iCurrentCountOfVocable, m_iMaxCountOfVocable, m_strWord);

			// With the Latin word as the prompt, it is spoken as soon as it appears. The
			// articulation argument is true only when the user's Articulation setting is 1.
			if (DataContainer.Instance.User.Talk)
				SoundServices.PlayArticulation(m_oVocable, DataContainer.Instance.User.Articulation==1 ? true : false);

			// Starts the reveal countdown for this card.
			this.m_oShowVocableTimer.Start();
		}

		private void ShowGermanVocable()
		{
			m_oVocable = ((VocableBean) m_oVocableList[m_iCounter - 1]);
			TranslationBean oTranslationBean = (TranslationBean) m_oVocable.getTranslations()[m_iCurrentCountOfVocable - 1];
			// The prompt is the translations for the selected lesson only, and the Latin word
			// becomes the answer.
			m_strWord = CollectionServices.CreateFormattedString(oTranslationBean.getRelevantTranslationsForSelectedLesson(), ",", false);
			m_aExemplum = oTranslationBean.getJunkturs();
			m_strTranslations = m_oVocable.getWord();
			m_strFormsCave = m_oVocable.getFormenCaveString();
			List<string> oForeignWordList = new List<string>(m_oVocable.getForeignWords());
			m_strForeignWords1 = CollectionServices.CreateFormattedString(oForeignWordList.GetRange(0, 2).ToArray(), "", true);
			m_strForeignWords2 = CollectionServices.CreateFormattedString(oForeignWordList.GetRange(2, 2).ToArray(), "", true);
			
			((MemoboxLearningControl)this.EmbeddedGUIControl).DisplayWord(m_iCounter, m_iMaxQuestionCounter, m_iCurrentCountOfVocable, m_iMaxCountOfVocable, m_strWord);

			this.m_oShowVocableTimer.Start();
		}

		private void m_oShowVocableTimer_Tick(object sender, System.EventArgs e)
		{
			m_oShowVocableTimer.Stop();
			((MemoboxLearningControl)this.EmbeddedGUIControl).DisplayTranslation(m_strTranslations, m_strFormsCave, m_strForeignWords1, m_strForeignWords2, m_aExemplum);
			// In direction 2 the Latin word is the answer, so it is spoken at the reveal rather
			// than at the prompt.
			if (DataContainer.Instance.User.Translationdirection == 2 && DataContainer.Instance.User.Talk)
				SoundServices.PlayArticulation(m_oVocable, DataContainer.Instance.User.Articulation==1 ? true : false);
		}

		private void m_oVocableTimer_Tick(object sender, System.EventArgs e)
		{					
			if(!m_bTimerRuns) return;
           	// Take three vocables where the first has two translations. Ticks go (1,1) to (1,2) to
           	// (2,1) to (3,1), and the next tick ends the lesson. The remaining translations of the
           	// current vocable come first, then the next vocable, then the stop.
           	if(m_iMaxCountOfVocable > m_iCurrentCountOfVocable)
			{//increase the number of translations of a vocable
				m_iCurrentCountOfVocable++;
				ShowVocable(); 
				return;
			}
			else if(m_iCounter < this.m_iMaxQuestionCounter)
			{//set the counter of translations to 1 and load a new vocable
				m_iCounter++;
				// The next vocable's translation count is read before it is shown, so the
				// translation branch above works for it.
				m_iMaxCountOfVocable = ((MemoboxVocableBean)m_oVocableList[m_iCounter - 1]).getTranslations().Count;
				m_iCurrentCountOfVocable = 1;
				ShowVocable();
				return; 
			}
			else
			{//stop the timer 

				// Both the flag and the control's pause state are set, so the lesson stays on the
				// last card.
				this.m_bTimerRuns = false;
				this.m_oVocableTimer.Stop();					
				((MemoboxLearningControl)this.EmbeddedGUIControl).SetAndDisablePause();
			}
		}


		private void MemoboxLearningForm_FLLessonPreviousClick(object sender, System.EventArgs e)
		{
			// Manual navigation stops auto-advance. Because the flag becomes false, pressing pause
			// afterwards restarts the timer.
			this.m_oVocableTimer.Stop();			
			this.m_bTimerRuns = false;
     
			// Steps back one translation. At a vocable's first translation it jumps to the last
			// translation of the previous vocable, e.g. from (2,1) to (1,2) when vocable 1 has two
			// translations. On the very first card neither branch applies and the same card is
			// shown again.
			if(m_iMaxCountOfVocable > 1  && m_iCurrentCountOfVocable > 1)
			{//decreases the the number of translations of a vocable
				m_iCurrentCountOfVocable--;
			}
			else if(m_iCounter > 1)
			{//sets the counter of translations to the last translation of the previous vocable
				m_iCounter--;
				m_iMaxCountOfVocable = ((VocableBean)m_oVocableList[m_iCounter - 1]).getTranslations().Count;
				m_iCurrentCountOfVocable = m_iMaxCountOfVocable;
			}
			ShowVocable();
		}

		private void MemoboxLearningForm_FLLessonPauseClick(object sender, System.EventArgs e)
		{
			// The flag decides the direction of the toggle, and it is flipped afterwards to match
			// the timer.
			if(this.m_bTimerRuns)
				this.m_oVocableTimer.Stop();
			else
				this.m_oVocableTimer.Start();

			this.m_bTimerRuns = !this.m_bTimerRuns;
		}

		
		private void MemoboxLearningForm_FLLessonNextClick(object sender, System.EventArgs e)
		{
			this.m_oVocableTimer.Stop();
			this.m_bTimerRuns = false;
			// Same stepping as the timer tick, but auto-advance stays stopped until pause is
			// pressed.
			if(m_iMaxCountOfVocable > m_iCurrentCountOfVocable)
			{//increases the number of translations of a vocable
				m_iCurrentCountOfVocable++;
				ShowVocable(); 
				return; 
			}
			else if(m_iCounter < m_iMaxQuestionCounter)
			{// sets the counter of translations to 1 and loads a new vocable 
				m_iCounter++;
				m_iMaxCountOfVocable = ((VocableBean)m_oVocableList[m_iCounter - 1]).getTranslations().Count;
				m_iCurrentCountOfVocable = 1;
				ShowVocable();
				return; 
			}
			else
			{//stop the timer;

				m_bTimerRuns = false;
				this.m_oVocableTimer.Stop();
					
				((MemoboxLearningControl)this.EmbeddedGUIControl).SetAndDisablePause();
			}
		}

		private void MemoboxLearningForm_FLLessonEndClick(object sender, FLLessonEndClickEventArgs e)
		{
			// The start delay and the reveal are stopped too, so a lesson ended within its first
			// 1500 ms never shows a card and no translation is revealed after leaving. Afterwards
			// the form returns to the previous page.
			this.m_oStartLessonTimer.Stop();
			this.m_oVocableTimer.Stop();
			this.m_oShowVocableTimer.Stop();
			
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
		}

		public override bool ExternalContentClose(bool bCloseApplication, out bool bCloseDlg, bool bNoQuestion)
		{	
			// Stops the start-delay, card and reveal timers. The close is always allowed: bCloseDlg
			// is set and true is returned.
			m_oStartLessonTimer.Stop();
			m_oVocableTimer.Stop();
			m_oShowVocableTimer.Stop();
			bCloseDlg = true;
			return true;
		}

		public override string getHelpPage()
		{
			return "32";
		}

		#region Dispose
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


		#region Designer generated Code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "MemoboxLearningForm";

		}
		#endregion

	}
}
