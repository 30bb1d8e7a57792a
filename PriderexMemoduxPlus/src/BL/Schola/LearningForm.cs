/*
 * Runs a timed vocabulary lesson. The constructor loads and shuffles the vocables of the selected
 * lessons. After a 1.5 second start delay, each vocable is shown once for every translation it
 * has: the word first, then its translations, forms, foreign words and example phrases one second
 * later. A 5 second timer moves through a vocable's translations, then on to the next vocable,
 * until the list is done; at that point pause is disabled. The Flash control's previous, next,
 * pause and end clicks move the same two counters by hand, and previous and next also halt the
 * automatic advance.
 */
using System;
using System.ComponentModel;
using Priderex.MemoduxPlus.GUI.Flash.Schola;
using System.Collections;
using System.Drawing;
using Priderex.MemoduxPlus.DB;
using System.Windows.Forms;
using Priderex.MemoduxPlus.Tools;
using System.Collections.Generic;


namespace Priderex.MemoduxPlus.BL.Schola
{
	/// <summary>
	/// Learning form.
	/// </summary>
	public class LearningForm: ScholaLessons
	{
		/// <summary>
		/// Designer variable.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// 1-based position of the current vocable in m_oVocableList, so the list index is always
		/// m_iCounter - 1.
		/// </summary>
		private int m_iCounter = 1;
		/// <summary>
		/// Number of vocables in the shuffled list, set once in the constructor.
		/// </summary>
		private int m_iMaxQuestionCounter = 1;
		/// <summary>
		/// 1-based position of the translation being shown within the current vocable.
		/// </summary>
		private int m_iCurrentCountOfVocable = 1;
		/// <summary>
		/// Translation count of the current vocable; it is reset whenever m_iCounter changes so
		/// that both counters stay in step.
		/// </summary>
		private int m_iMaxCountOfVocable = 1;
		private IList m_oVocableList;
    private System.Windows.Forms.Timer m_oVocableTimer = new System.Windows.Forms.Timer();
    /// <summary>
    /// One-shot delay between showing a word and revealing its answer; its tick stops it again.
    /// </summary>
    private System.Windows.Forms.Timer m_oShowVocableTimer = new System.Windows.Forms.Timer();
    /// <summary>
    /// These answer texts are built by ShowLatinVocable or ShowGermanVocable and kept until
    /// m_oShowVocableTimer_Tick hands them to the control.
    /// </summary>
    private string m_strTranslations;
    private string m_strFormsCave;
    private string[] m_aExemplum;
    private string m_strForeignWords1;
    private string m_strForeignWords2;
    private string m_strWord;
    private VocableBean m_oVocable;
		/// <summary>
		/// Set to false once the lesson ends or after a previous or next click; the pause handler
		/// toggles it and starts or stops m_oVocableTimer to match.
		/// </summary>
		private bool m_bTimerRuns = true;
		private System.Windows.Forms.Timer m_oStartLessonTimer;


		/// <summary>
		/// Constructor.
		/// </summary>
		public LearningForm():base(new LearningControl())
		{
			// Needed for Designer support
			InitializeComponent();
			
			MainFrame.Instance.EnableControls(false, true, true, false, false, true);
			((LearningControl)this.EmbeddedGUIControl).FLLessonEndClick+=new LearningControl.FLLessonEndClickEventHandler(LearningForm_FLLessonEndClick);
			((LearningControl)this.EmbeddedGUIControl).FLLessonNextClick+=new LearningControl.FLLessonNextClickEventHandler(LearningForm_FLLessonNextClick);
			((LearningControl)this.EmbeddedGUIControl).FLLessonPauseClick+=new LearningControl.FLLessonPauseClickEventHandler(LearningForm_FLLessonPauseClick);
			((LearningControl)this.EmbeddedGUIControl).FLLessonPreviousClick+=new LearningControl.FLLessonPreviousClickEventHandler(LearningForm_FLLessonPreviousClick);

			m_oVocableTimer.Interval = 5000;
			m_oVocableTimer.Tick+=new EventHandler(m_oVocableTimer_Tick);

      m_oShowVocableTimer.Interval = 1000;
      m_oShowVocableTimer.Tick+=new EventHandler(m_oShowVocableTimer_Tick);
			
			// The list must hold at least one vocable, because the first one is indexed right
			// below.
			LoadVocables();
			m_iCounter = 1;
			m_iMaxQuestionCounter = m_oVocableList.Count;
			m_iCurrentCountOfVocable = 1;

				//Get the number of answers of the first object
			m_oVocable = (VocableBean)m_oVocableList[m_iCounter - 1];
			m_iMaxCountOfVocable = m_oVocable.getTranslations().Count;

			m_oStartLessonTimer = new System.Windows.Forms.Timer();
			m_oStartLessonTimer.Interval = 1500;
			m_oStartLessonTimer.Tick+=new EventHandler(m_oStartLessonTimer_Tick);

			this.Load+=new EventHandler(LearningForm_Load);
			// Only the start timer runs at first, so the first word appears 1.5 seconds after
			// construction and the first automatic step comes 5 seconds after that.
			m_oStartLessonTimer.Start();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "LearningForm";
		}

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

	
		private void LearningForm_Load(object sender, EventArgs e)
		{
		}

		private void m_oStartLessonTimer_Tick(object sender, EventArgs e)
		{
			// Stopped first so the start delay fires only once.
			m_oStartLessonTimer.Stop();
			m_oVocableTimer.Start();
			ShowVocable();
		}


		/// <summary>
		/// Load the vocabularies.
		/// </summary>
		private void LoadVocables()
		{
			// Loads the vocables of the selected lesson numbers for the current series, then puts
			// them in random order.
			m_oVocableList = ObjectLoader.loadVocable(DataContainer.Instance.SelectedLectionnumbers.ToArray(), ResourcesLocations.GetSeriesCode());
      m_oVocableList = CollectionServices.RandomizeIList(m_oVocableList);
		}

		/// <summary>
		/// Check translationdirection and call the correct
		/// displaying function (latin -> german or vice versa).
		/// </summary>
		private void ShowVocable()
		{
			//Show the vocables
			if (DataContainer.Instance.User.Translationdirection == 1)
			{
				// Direction 1 shows the Latin word as the question; any other value takes the
				// German path.
				ShowLatinVocable();
			}
			else
			{
				ShowGermanVocable();
			}
		}

		private void ShowLatinVocable()
		{
			//Get the objects, nth answer element of the current question counter
			m_oVocable = (VocableBean)m_oVocableList[m_iCounter - 1];
			// Each call shows one translation, chosen by m_iCurrentCountOfVocable, so a vocable
			// with three translations is shown three times with the same word.
			TranslationBean oTranslation = (TranslationBean)((TranslationBean)m_oVocable.getTranslations()[m_iCurrentCountOfVocable - 1]);

			m_strWord = m_oVocable.getWord();

			// The translations relevant up to the selected lesson, joined with commas, form the
			// hidden answer.
			m_strTranslations = CollectionServices.CreateFormattedString(oTranslation.getRelevantTranslationsUptoSelectedLesson(), ",", false);

			m_strFormsCave = m_oVocable.getFormenCaveString();
			m_aExemplum = oTranslation.getJunkturs();
      List<string> strForeignWords = new List<string>(m_oVocable.getForeignWords());
      // The first two foreign words go into one string and the next two into the second; GetRange
      // needs at least four entries.
      m_strForeignWords1 = CollectionServices.CreateFormattedString(strForeignWords.GetRange(0, 2).ToArray(), "", true);
      m_strForeignWords2 = CollectionServices.CreateFormattedString(strForeignWords.GetRange(2, 2).ToArray(), "", true);

			((LearningControl)this.EmbeddedGUIControl).DisplayWord(m_iCounter, m_iMaxQuestionCounter, m_iCurrentCountOfVocable, m_iMaxCountOfVocable, m_strWord);

			if (DataContainer.Instance.User.Talk)
			{
				// In this direction the word is spoken as soon as it appears.
				SoundServices.PlayArticulation(m_oVocable, (DataContainer.Instance.User.Articulation == 1));
			}

      m_oShowVocableTimer.Start();
		}

		private void ShowGermanVocable()
		{
				//Get the objects, nth answer element of the current question counter
			m_oVocable = (VocableBean)m_oVocableList[m_iCounter - 1];
			TranslationBean oTranslation = (TranslationBean)((TranslationBean)m_oVocable.getTranslations()[m_iCurrentCountOfVocable - 1]);

			// The roles swap: the German translations become the question and the Latin word the
			// answer. No sound plays here, because the Latin word is spoken only once it is
			// revealed.
			m_strWord =CollectionServices.CreateFormattedString(oTranslation.getRelevantTranslationsUptoSelectedLesson(), ",", false);
			m_aExemplum = oTranslation.getJunkturs();

			m_strTranslations = m_oVocable.getWord();
			
			m_strFormsCave = m_oVocable.getFormenCaveString();
      List<string> strForeignWords = new List<string>(m_oVocable.getForeignWords());
      m_strForeignWords1 = CollectionServices.CreateFormattedString(strForeignWords.GetRange(0, 2).ToArray(), "", true);
      m_strForeignWords2 = CollectionServices.CreateFormattedString(strForeignWords.GetRange(2, 2).ToArray(), "", true);

			((LearningControl)this.EmbeddedGUIControl).DisplayWord(m_iCounter, m_iMaxQuestionCounter, m_iCurrentCountOfVocable, m_iMaxCountOfVocable, m_strWord);

      m_oShowVocableTimer.Start();
		}

    private void m_oShowVocableTimer_Tick(object sender, EventArgs e)
    {
      m_oShowVocableTimer.Stop();
      ((LearningControl)this.EmbeddedGUIControl).DisplayTranslation(m_strTranslations, m_strFormsCave, m_strForeignWords1, m_strForeignWords2, m_aExemplum);
      // Speech for direction 2 waits until the Latin word is shown, so a direction other than 1 or
      // 2 never speaks.
      if (DataContainer.Instance.User.Translationdirection == 2 && DataContainer.Instance.User.Talk)
      {
        SoundServices.PlayArticulation(m_oVocable, (DataContainer.Instance.User.Articulation == 1));
      }
    }
		/// <summary>
		/// Timer function.
		/// </summary>
		/// <param name="sender">object.</param>
		/// <param name="e">EventArgs.</param>
		private void m_oVocableTimer_Tick(object sender, EventArgs e)
		{
			// Ticks are ignored while the lesson is paused or finished.
			if (!m_bTimerRuns)
			{
				return;
			}
			//Count of possible answers
			int iMaxAnswers = m_iMaxCountOfVocable;

			//Step to the next possible answer if there are any
			if (iMaxAnswers > m_iCurrentCountOfVocable)
			{
				m_iCurrentCountOfVocable++;

				ShowVocable(); //Show next vocable
			}
			else
			{
					//Switch to the next vocable
				if (m_iCounter < m_iMaxQuestionCounter)
				{
					// Example: with two vocables of 2 and 1 translations, the ticks show 1/2 and
					// 2/2 of the first, then 1/1 of the second, then the lesson ends.
					m_iCounter++;

						//Get the number of answers of the current vocable
					m_iMaxCountOfVocable = ((VocableBean)m_oVocableList[m_iCounter - 1]).getTranslations().Count;

					m_iCurrentCountOfVocable = 1;

					ShowVocable(); //Show next vocable
					}
				else
				{
					// The last translation of the last vocable has been reached, so the automatic
					// advance stops for good and the control's pause button is set and disabled.
					m_bTimerRuns = false;
					m_oVocableTimer.Stop();
					((LearningControl)this.EmbeddedGUIControl).SetAndDisablePause();
				}
			}
		}

		private void LearningForm_FLLessonPreviousClick(object sender, EventArgs e)
		{
			// Manual stepping stops the automatic advance; only a pause click restarts it.
			m_oVocableTimer.Stop();
			m_bTimerRuns = false;
			// Steps back within the current vocable's translations. From its first translation it
			// moves to the last translation of the previous vocable; on the very first item it
			// shows the same word again.
			if(m_iMaxCountOfVocable > 1 && m_iCurrentCountOfVocable >1)
			{
				m_iCurrentCountOfVocable--;
			}
			else
			{
				if(m_iCounter > 1)
				{
					m_iCounter--;
					m_iMaxCountOfVocable = ((VocableBean)m_oVocableList[m_iCounter - 1]).getTranslations().Count;
					m_iCurrentCountOfVocable = m_iMaxCountOfVocable;
				}
			}
			ShowVocable();
		}

		private void LearningForm_FLLessonPauseClick(object sender, EventArgs e)
		{
			if (m_bTimerRuns)
			{
				m_oVocableTimer.Stop();
			}
			else
			{
				m_oVocableTimer.Start();
			}
			m_bTimerRuns = !m_bTimerRuns;
		}

		private void LearningForm_FLLessonNextClick(object sender, EventArgs e)
		{
			// Same stepping as m_oVocableTimer_Tick, but the automatic advance is stopped first
			// and stays stopped until pause is clicked.
			m_oVocableTimer.Stop();
			m_bTimerRuns = false;
      
			//Count of possible answers
			int iMaxAnswers = m_iMaxCountOfVocable;

			//Step to the next possible answer if there are any
			if (iMaxAnswers > m_iCurrentCountOfVocable)
			{
				m_iCurrentCountOfVocable++;

				ShowVocable(); //Show next vocable
			}
			else
			{
				//Switch to the next vocable
				if (m_iCounter < m_iMaxQuestionCounter)
				{
					m_iCounter++;

					//Get the number of answers of the current vocable
					m_iMaxCountOfVocable = ((VocableBean)m_oVocableList[m_iCounter - 1]).getTranslations().Count;

					m_iCurrentCountOfVocable = 1;

					ShowVocable(); //Show next vocable
				}
				else
				{
					m_bTimerRuns = false;
					m_oVocableTimer.Stop();
					((LearningControl)this.EmbeddedGUIControl).SetAndDisablePause();
				}
			}
		}

		private void LearningForm_FLLessonEndClick(object sender, Priderex.MemoduxPlus.GUI.Events.FLLessonEndClickEventArgs e)
		{
			// All timers are stopped before leaving so that no tick updates this form after the
			// previous page from the navigation history is shown.
			m_oStartLessonTimer.Stop();
			m_oVocableTimer.Stop();
			m_oShowVocableTimer.Stop();
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
		}

		public override bool ExternalContentClose(bool bCloseApplication, out bool bCloseDlg, bool bNoQuestion)
		{
			m_oStartLessonTimer.Stop();
			m_oVocableTimer.Stop();
			// Closing is always allowed without a question, after the timers are stopped.
			bCloseDlg = true;
			return true;
		}

		public override string getHelpPage()
		{
			return "9";
		}
	}
}
