/*
 * Runs a timed four-choice vocabulary quiz inside the main window: vocables from the selected
 * lessons are loaded, sorted into word-class pools, shuffled and cut to the slider's count, and
 * each question pairs one vocable with three same-class distractors. Control moves in a loop of
 * events: the form's Shown event starts the control's animation, the animation's end shows the
 * first question and starts a one-second clock, an answer click scores it and starts a short
 * one-shot pause timer, and that timer's tick shows the next question. A timeout, the forward
 * button, an outside close or running out of questions all end in CloseLesson. CloseLesson stores
 * missed and unworked vocables in the review box and, unless told not to, saves a highscore entry,
 * trims the list to ten and shows the analysis page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Flash.Arena;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.Memobox;
using Priderex.MemoduxPlus.DB.Arena;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.BL.Arena
{
	public class OneFromFourForm : ArenaLessons
	{
		public delegate void TimeOutEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Backing delegate for TimeOut; the elapsed-time tick invokes it directly when the
		/// remaining time reaches zero.
		/// </summary>
		private TimeOutEventHandler m_oTimeOutEventHandler;

		public event TimeOutEventHandler TimeOut
		{
			// Lock-free subscribe: read the current delegate, build the combined one, and swap it
			// in only if the field still holds what was read; if another thread changed it in
			// between, retry with the newer value.
			add
			{
				TimeOutEventHandler oHandler;
				TimeOutEventHandler oHandlerPrevious = m_oTimeOutEventHandler;

				do
				{
					oHandler = oHandlerPrevious;
					TimeOutEventHandler oHandlerNew = (TimeOutEventHandler)Delegate.Combine(oHandler, value);
					oHandlerPrevious = System.Threading.Interlocked.CompareExchange(ref m_oTimeOutEventHandler, oHandlerNew, oHandler);
				} while (oHandlerPrevious != oHandler);
			}
			// Same compare-and-swap retry loop as add, using Delegate.Remove, so an unsubscribe is
			// never lost to a concurrent change.
			remove
			{
				TimeOutEventHandler oHandler;
				TimeOutEventHandler oHandlerPrevious = m_oTimeOutEventHandler;

				do
				{
					oHandler = oHandlerPrevious;
					TimeOutEventHandler oHandlerRemoved = (TimeOutEventHandler)Delegate.Remove(oHandler, value);
					oHandlerPrevious = System.Threading.Interlocked.CompareExchange(ref m_oTimeOutEventHandler, oHandlerRemoved, oHandler);
				} while (oHandlerPrevious != oHandler);
			}
		}

		private string m_strQuestion = "";
		/// <summary>
		/// Texts of the four answer slots, index 0 to 3, refilled on every question.
		/// </summary>
		private string[] m_aAnswers = new string[4];
		/// <summary>
		/// Set to 0..3 while a question is built and then incremented, so after generation it holds
		/// 1..4 and is compared as is with the number the control reports on a click; -1 before the
		/// first question.
		/// </summary>
		private int m_iRightAnswer = -1;
		private int m_iElapsedSecounds = 0;
		private int m_iTotalTimeSecounds = 0;
		/// <summary>
		/// Number of questions shown so far; the question on screen is
		/// m_oRandomizeVocabels[m_iCounter - 1].
		/// </summary>
		private int m_iCounter = 0;
		private int m_iCounterRightAnswers = 0;
		private int m_iMaxQuestionCounter = 0;
		private int m_iPauseRightAnswer = 2000;
		private int m_iPauseWrongAnswer = 4000;
		private System.Collections.IList m_oRandomizeVocabels;
		/// <summary>
		/// Vocables answered wrong during the run, plus unworked ones added when the lesson closes;
		/// written to the review box by storeWrongVocables.
		/// </summary>
		private System.Collections.IList m_oWrongVocableList = new System.Collections.ArrayList();
		/// <summary>
		/// Word-class pools used only as sources of distractors; getCategoryList tops them up to 16
		/// entries in place when a question needs one.
		/// </summary>
		private System.Collections.IList m_oVerbList = new System.Collections.ArrayList();
		private System.Collections.IList m_oSubstantivList = new System.Collections.ArrayList();
		private System.Collections.IList m_oAdjektivList = new System.Collections.ArrayList();
		private System.Collections.IList m_oAdverbList = new System.Collections.ArrayList();
		private System.Collections.IList m_oKonjunktionList = new System.Collections.ArrayList();
		private System.Collections.IList m_oMiscList = new System.Collections.ArrayList();
		/// <summary>
		/// True from an answer click until the next question is shown, so repeated clicks during
		/// the pause are counted once.
		/// </summary>
		private bool bAlreadyAnswer = false;
		System.Windows.Forms.Timer m_oGenerateNewQuestionTimer = new System.Windows.Forms.Timer();
		System.Windows.Forms.Timer m_oSetElapsedTimeTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Set at the very start of CloseLesson so that a late animation end or clock tick does
		/// nothing afterwards.
		/// </summary>
		private bool m_bLessonClosed = false;
		private SliderParameterContainer m_oSliderParameterContainer;
        /// <summary>
        /// Set only by the timeout handler; tells CloseLesson to store the unworked vocables
        /// without asking.
        /// </summary>
        private bool m_bTimeOut = false;
		private System.ComponentModel.IContainer components = null;

		public OneFromFourForm(SliderParameterContainer oSliderParameterContainer) : this()
				{
			// InitLesson runs here, before the form is shown, so m_iMaxQuestionCounter is already
			// set when the Shown handler draws the counter; the casts of EmbeddedGUIControl rely
			// on the parameterless constructor passing a new OneFromFourControl to the base.
			m_oSliderParameterContainer = oSliderParameterContainer;
			// register eventhandler
			TimeOut += new TimeOutEventHandler(OneFromFourForm_TimeOut);
			this.Shown += new EventHandler(OneFromFourForm_Shown);
			((OneFromFourControl)EmbeddedGUIControl).FLCheckAnswerClick += new OneFromFourControl.FLCheckAnswerClickEventHandler(OneFromFourForm_FLCheckAnswerClick);
			((OneFromFourControl)EmbeddedGUIControl).FLNavigateForwardClick += new OneFromFourControl.FLNavigateForwardClickEventHandler(OneFromFourForm_FLNavigateForwardClick);
			((OneFromFourControl)EmbeddedGUIControl).FLAnimationEnds += new OneFromFourControl.FLAnimationEndsEventHandler(OneFromFourForm_FLAnimationEnds);

			// Placeholder interval only; every answer click sets the pause again before starting
			// this timer.
			m_oGenerateNewQuestionTimer.Interval = m_iPauseWrongAnswer;
			m_oGenerateNewQuestionTimer.Tick += new EventHandler(m_oGenerateNewQuestionTimer_Tick);

			InitLesson();
			m_oSetElapsedTimeTimer.Interval = 1000;
			m_oSetElapsedTimeTimer.Tick += new EventHandler(m_oSetElapsedTimeTimer_Tick);
			#region GUI

			MainFrame.SetCursor(Cursors.Default);
			MainFrame.Instance.EnableControls(false, true, false, false, false, true);
			#endregion
		}

		private void OneFromFourForm_Shown(object sender, EventArgs e)
		{
			((OneFromFourControl)EmbeddedGUIControl).SetVocableCounter(m_iCounter, m_iMaxQuestionCounter);
			((OneFromFourControl)EmbeddedGUIControl).StartAnimation();
		}
		/// <summary>
		/// No question exists until the start animation finishes; the first question and the
		/// one-second clock start together so the timer measures only answering time.
		/// </summary>
		private void OneFromFourForm_FLAnimationEnds(object sender, EventArgs e)
		{
			if (!m_bLessonClosed)
			{
				GenerateQuestion();
				m_oSetElapsedTimeTimer.Start();
			}
		}

		#region externe Erweiterungen
		/// <summary>
		/// Returns extra lessons to load when fewer than three are selected, so the distractor
		/// pools get more words. It first walks downward from one below the highest selected
		/// lesson, skipping lessons already chosen, and after reaching 0 walks upward from one
		/// above it. Example: selection {5, 7} gives iLesson 6, which is added, count becomes 3,
		/// result [6]. Selection {1} starts at 0, jumps to 2, adds 2 and 3, result [2, 3]. Three or
		/// more selected lessons give an empty array.
		/// </summary>
		private int[] getExtLesson()
		{
			int[] aReturn = new int[0];
			// falls die ausgewählten Lektionen weiteres Erstellen der Aufgaben benötigen ->
			// wähle Aufgabenlektionen aus... 1.weiter runter, 2.weiter hoch,3.eins runter,4.eins hoch
			if (DataContainer.Instance.SelectedLectionnumbers.Count < 3)
			{
				List<int> oToLoad = new List<int>();
				List<int> oLessonsSelected = DataContainer.Instance.SelectedLectionnumbers;
				// Sorts the shared selection list in place, so its last entry is the highest
				// lesson number.
				oLessonsSelected.Sort();
				int iLastLesson = oLessonsSelected[oLessonsSelected.Count - 1];
				int iLesson = iLastLesson - 1;
				int iCount = oLessonsSelected.Count;
				while (iCount < 3)
				{
					if (iLesson > 0 && iLesson < iLastLesson)
					{
						// lektion verringern
						if (!oToLoad.Contains(iLesson) && !oLessonsSelected.Contains(iLesson))
						{
							oToLoad.Add(iLesson);
							iCount++;
						}
						iLesson--;
					}
					else if (iLesson == 0)
					{
						// lektion erhöhen
						iLesson = iLastLesson + 1;
					}
					else 
					{
						// lektion erhöhen
						if (!oToLoad.Contains(iLesson) && !oLessonsSelected.Contains(iLesson))
						{
							oToLoad.Add(iLesson);
							iCount++;
						}
						iLesson++;
					}
				}
				aReturn = oToLoad.ToArray();
			}
			return aReturn;
		}
		#endregion

		/// <summary>
		/// Only vocables from the selected lessons become questions; the extra lessons from
		/// getExtLesson go into the pools with bCreate false, so they can only be distractors, and
		/// only in word classes that already have entries.
		/// </summary>
		private void InitLesson()
		{
			// Lade die Vokabeln 
			IList oLoadedVocabels = ObjectLoader.loadVocableForArena(DataContainer.Instance.SelectedLectionnumbers.ToArray(), ResourcesLocations.GetSeriesCode());
			// kategorisieren
			doCategorize(oLoadedVocabels);
			#region wenn zu wenige Vokabeln vorhanden sind -> lade andere
			int[] aLessons = getExtLesson();
			if (aLessons.Length > 0)
			{
				System.Collections.IList oLoadedVocabelsExt = ObjectLoader.loadVocableForArena(aLessons, ResourcesLocations.GetSeriesCode());
				doCategorize(oLoadedVocabelsExt, false);
			}
			#endregion

			// Alle Vokabeln mischen
			m_oRandomizeVocabels = CollectionServices.RandomizeIList(oLoadedVocabels);
			// Wenn zuviele Vokabeln dann die gem. Regler entnehmen
			if (m_oRandomizeVocabels.Count > m_oSliderParameterContainer.SelectedCount)
			{	
				// temp der alten Vokabeln
				IList oTempList =  m_oRandomizeVocabels;
				// neu Zufallsvokabeln
				m_oRandomizeVocabels = new System.Collections.ArrayList();
				// entnehmen
				while (m_oRandomizeVocabels.Count < m_oSliderParameterContainer.SelectedCount)
				{
					// Draws without replacement from the shuffled list until the slider's count is
					// reached; for example, 30 loaded with a slider of 20 gives 20 distinct
					// vocables.
					int iTempIndex = Randomizer.Instance.Next(oTempList.Count);
					m_oRandomizeVocabels.Add(oTempList[iTempIndex]);
					oTempList.RemoveAt(iTempIndex);
				}
			}
			// Vokabelzählen,und übungszeit ausrechnen
			m_iMaxQuestionCounter = m_oRandomizeVocabels.Count ;
			// The time allowance scales with the question count: a slider time of 10 seconds and
			// 20 questions give 200 seconds for the whole run.
			m_iTotalTimeSecounds = m_oSliderParameterContainer.SelectedTime * m_iMaxQuestionCounter;
			// Container für nichtbeantwortete Vokabeln
			m_oWrongVocableList = new System.Collections.ArrayList();
		}

		private void doFillUpLists()
		{
			m_oAdjektivList = doFillUp(m_oAdjektivList, ArenaVocableBean.ADJEKTIV);
			m_oAdverbList = doFillUp(m_oAdverbList, ArenaVocableBean.ADVERB);
			m_oKonjunktionList = doFillUp(m_oKonjunktionList, ArenaVocableBean.KONJUNKTION);
			m_oSubstantivList = doFillUp(m_oSubstantivList, ArenaVocableBean.SUBSTANTIV);
			m_oVerbList = doFillUp(m_oVerbList, ArenaVocableBean.VERB);
			if (m_oMiscList.Count > 0) m_oMiscList = CollectionServices.Union(m_oMiscList, m_oAdverbList);
		}

		/// <summary>
		/// Mutates and returns the same list. A list that already holds 16 or more is returned
		/// untouched; otherwise all vocables of the word class in the series are loaded, shuffled,
		/// and taken from the front, skipping ones already present, until the list holds 16 or the
		/// source runs out, so a small series can leave it shorter.
		/// </summary>
		private IList doFillUp(IList oListToFill, string strWordClass)
		{
			if (oListToFill.Count >= 16) return oListToFill;
			IList oFillUpList =  ObjectLoader.loadVocableForArena(ResourcesLocations.GetSeriesCode(), strWordClass);
			oFillUpList = CollectionServices.RandomizeIList(oFillUpList);
			while (oListToFill.Count < 16 && oFillUpList.Count > 0)
			{
				ArenaVocableBean oVocable = (ArenaVocableBean)oFillUpList[0];
				oFillUpList.RemoveAt(0);
				if (!oListToFill.Contains(oVocable)) oListToFill.Add(oVocable);
			}
			return oListToFill;
		}

		private void doCategorize(System.Collections.IList oVokabelList)
		{
			doCategorize(oVokabelList, true);
		}
		/// <summary>
		/// Sorts vocables into pools by testing the word-class text in a fixed order, adjective,
		/// adverb, conjunction, noun, verb, so a class string that contains several of these lands
		/// in the first that matches and anything else goes to the misc pool. With bCreate false a
		/// vocable is added only when its pool is already non-empty.
		/// </summary>
		private void doCategorize(System.Collections.IList oVokabelList, bool bCreate)
		{
			for (int iCount = 0; iCount < oVokabelList.Count ; iCount++)
			{
				ArenaVocableBean oVocable = (ArenaVocableBean)oVokabelList[iCount];
				if (oVocable.getWordClass().Contains(ArenaVocableBean.ADJEKTIV))
				{	
					if (m_oAdjektivList.Count > 0 || bCreate)m_oAdjektivList.Add(oVocable);
				}
				else if(oVocable.getWordClass().Contains(ArenaVocableBean.ADVERB))
				{
					if (m_oAdverbList.Count > 0 || bCreate)m_oAdverbList.Add(oVocable);
				}
				else if(oVocable.getWordClass().Contains(ArenaVocableBean.KONJUNKTION))
				{
					if (m_oKonjunktionList.Count > 0 || bCreate) m_oKonjunktionList.Add(oVocable);
				}
				else if(oVocable.getWordClass().Contains(ArenaVocableBean.SUBSTANTIV))
				{
					if (m_oSubstantivList.Count > 0 || bCreate) m_oSubstantivList.Add(oVocable);
				}
				else if(oVocable.getWordClass().Contains(ArenaVocableBean.VERB))
				{
					if (m_oVerbList.Count > 0 || bCreate) m_oVerbList.Add(oVocable);
				}
				else 
				{
					if (m_oMiscList.Count > 0 || bCreate) m_oMiscList.Add(oVocable);
				}
			}
		}

		/// <summary>
		/// Picks the distractor pool for the asked vocable's word class with the same test order as
		/// doCategorize, topping it up to 16 on the way. The misc pool is never loaded from the
		/// series; a non-empty misc pool under 16 is merged with the topped-up adverb pool instead,
		/// and an empty one is returned empty.
		/// </summary>
		private IList getCategoryList( ArenaVocableBean oVocable)
		{
			if (oVocable.getWordClass().Contains(ArenaVocableBean.ADJEKTIV))
			{	
				return doFillUp(m_oAdjektivList, ArenaVocableBean.ADJEKTIV);
			}
			else if(oVocable.getWordClass().Contains(ArenaVocableBean.ADVERB))
			{
				return doFillUp(m_oAdverbList, ArenaVocableBean.ADVERB);
			}
			else if(oVocable.getWordClass().Contains(ArenaVocableBean.KONJUNKTION))
			{
				return doFillUp(m_oKonjunktionList, ArenaVocableBean.KONJUNKTION);
			}
			else if(oVocable.getWordClass().Contains(ArenaVocableBean.SUBSTANTIV))
			{
				return doFillUp(m_oSubstantivList, ArenaVocableBean.SUBSTANTIV);
			}
			else if(oVocable.getWordClass().Contains(ArenaVocableBean.VERB))
			{
				return doFillUp(m_oVerbList, ArenaVocableBean.VERB);
			}
			else
			{
				if (m_oMiscList.Count > 0 && m_oMiscList.Count < 16) m_oMiscList = CollectionServices.Union(m_oMiscList, doFillUp(m_oAdverbList, ArenaVocableBean.ADVERB));
				return m_oMiscList;
			}
		}

		private void GenerateQuestion()
		{
			// m_iCounter still counts the questions shown before this one, so the control's
			// SetBlur runs before the 2nd, 4th, 6th question and so on.
			if (((m_iCounter%2)) == 1) 
			{
				((OneFromFourControl)EmbeddedGUIControl).SetBlur();
			}
			// Once every question has been shown, the next tick closes the lesson instead of
			// generating another question.
			if (m_iCounter < m_iMaxQuestionCounter)
			{
				// Translation direction 1 shows the vocable's word and asks for a German meaning;
				// any other value shows a German meaning and asks for the word.
				if (DataContainer.Instance.User.Translationdirection == 1) 
				{
					GenerateLatinQuestion();
				}
				else
				{
					GenerateGermanQuestion();
				}
				m_iCounter++;
				((OneFromFourControl)EmbeddedGUIControl).SetVocableCounter(m_iCounter, m_iMaxQuestionCounter);
				((OneFromFourControl)EmbeddedGUIControl).DisplayQuestion(m_strQuestion, m_aAnswers[0],m_aAnswers[1],m_aAnswers[2],m_aAnswers[3]);
				bAlreadyAnswer = false;
			}
			else
			{
				CloseLesson();
			}
		}

		/// <summary>
		/// The right answer is one random German meaning of the vocable, placed in a random slot.
		/// Each other slot is filled from the word-class pool: the pool is shuffled, then rotated
		/// one vocable at a time (front taken, moved to the end) until it yields a vocable not used
		/// yet for this question that has at least one German word that is neither a meaning of the
		/// asked vocable nor an answer already placed. One of those words is picked at random, so
		/// no two slots show the same text and no distractor is also a right meaning.
		/// </summary>
		private void GenerateLatinQuestion()
		{
			//hole Vokabel//
			ArenaVocableBean oVocable =  ((ArenaVocableBean)m_oRandomizeVocabels[m_iCounter]);
			// Frage ist Latein
			m_strQuestion = oVocable.getWord();
			
			// erhalte dsn
			System.Collections.Generic.List<string> aAllGermanWordsOfVocable = oVocable.getAllGermanWords();
			//holen der falschen Vokabeln//
			
			bool bSame = false;
			m_iRightAnswer = Randomizer.Instance.Next(4);			
			m_aAnswers[m_iRightAnswer] =  aAllGermanWordsOfVocable[Randomizer.Instance.Next(aAllGermanWordsOfVocable.Count)];
			//generieren von falschen Antworten//
			System.Collections.Generic.List<string> oNotCorrect = null;
			System.Collections.Generic.List<string> oTempNotCorrect = new System.Collections.Generic.List<string>();
			System.Collections.Generic.List<ArenaVocableBean> oSeenVocables = new System.Collections.Generic.List<ArenaVocableBean>();
			oSeenVocables.Add(oVocable);
			System.Collections.Generic.List<string> oAllSeenAnswers = new System.Collections.Generic.List<string>();
			oAllSeenAnswers.Add(m_aAnswers[m_iRightAnswer]);
			System.Collections.IList oActualCategory = getCategoryList((ArenaVocableBean)m_oRandomizeVocabels[m_iCounter]);
			for (int iCounter = 0; iCounter< 4; iCounter++)
			{
				oActualCategory = CollectionServices.RandomizeIList(oActualCategory);

				if (iCounter != m_iRightAnswer )
				{
					ArenaVocableBean oVocable2 = null;
					oNotCorrect = null;
					oTempNotCorrect.Clear();
					do 
					{
						// erhalte Zufallslatein.
						bSame = true;
						oVocable2 =  ((ArenaVocableBean)oActualCategory[0]);
						oActualCategory.RemoveAt(0);				
						oActualCategory.Add(oVocable2);
						if (oSeenVocables.Contains(oVocable2))
						{
							bSame = false;
						}
						if (bSame)
						{
							// erhalte falsche Antwortmöglichkeiten.
							oNotCorrect = oVocable2.getAllGermanWords();		
							foreach (string sTest in oNotCorrect)
							{
								// entferne falsche Worte die schon als Antwort gegeben wurden//
								if (!aAllGermanWordsOfVocable.Contains(sTest) && !oAllSeenAnswers.Contains(sTest)) oTempNotCorrect.Add(sTest);
							}
							// A candidate whose words are all excluded is rejected like an already
							// used one, and the rotation moves on to the next vocable.
							if (oTempNotCorrect.Count == 0) bSame = false; // Keine Vokabel mehr vorhanden.
                        }
				
					} while (!bSame);
					// erhalte zufälliges Wort der falschen
					if (oTempNotCorrect != null) m_aAnswers[iCounter] = oTempNotCorrect[Randomizer.Instance.Next(oTempNotCorrect.Count)] ;
					oAllSeenAnswers.Add(m_aAnswers[iCounter]);
					oSeenVocables.Add((ArenaVocableBean)oVocable2);
				}
			}
			// Converts the 0..3 slot index to the 1..4 number the control sends back.
			m_iRightAnswer++; 
		}

		/// <summary>
		/// Reverse direction: the question is one random German meaning and the right answer is the
		/// vocable's word. Distractors are drawn at random from the word-class pool and rejected
		/// when already used for this question, when one of their German meanings equals the
		/// question text (it would be a second right answer), or when their word equals the right
		/// word.
		/// </summary>
		private void GenerateGermanQuestion()
		{
			//hole Vokabel//
			ArenaVocableBean oVocable =  ((ArenaVocableBean)m_oRandomizeVocabels[m_iCounter]);
			// erhalte dsn
			System.Collections.Generic.List<string> aAllGermanWordsOfVocable = oVocable.getAllGermanWords();
			bool bSame = false;
			m_iRightAnswer = Randomizer.Instance.Next(4);			
			m_strQuestion = aAllGermanWordsOfVocable[Randomizer.Instance.Next(aAllGermanWordsOfVocable.Count)];
			m_aAnswers[m_iRightAnswer] =  oVocable.getWord();
			//generieren von falschen Antworten//
			System.Collections.Generic.List<ArenaVocableBean> oSeenVocables = new System.Collections.Generic.List<ArenaVocableBean>();
			oSeenVocables.Add(oVocable);
			System.Collections.IList oActualCategory = getCategoryList(oVocable);
			for (int iCounter = 0; iCounter< 4; iCounter++)
			{
				if (iCounter != m_iRightAnswer )
				{
					ArenaVocableBean oVocable2 = null;
					do 
					{
						bSame = true;
						// erhalte Zufallsvokabel.
						oVocable2 =  ((ArenaVocableBean)oActualCategory[Randomizer.Instance.Next(oActualCategory.Count)]);
						if (oSeenVocables.Contains(oVocable2) || oVocable2.getAllGermanWords().Contains(m_strQuestion) || oVocable2.getWord().Equals(oVocable.getWord()))
						{
							bSame = false;
						}
						else
						{
							bSame = true;
						}
					} while (!bSame);
					m_aAnswers[iCounter] = oVocable2.getWord();
					oSeenVocables.Add(oVocable2);
				}
			}
			// Same 0..3 to 1..4 shift as in GenerateLatinQuestion.
			m_iRightAnswer++; 
		}

		/// <summary>
		///  falsche Wörter in die Kartei einfügen///
		/// </summary>
		private void storeWrongVocables()
		{
			MemoboxAccessAdapter.storeWrongVocable(m_oWrongVocableList, DataContainer.Instance.User);
		}

		/// <summary>
		/// With bShowAnalysePage false, as on an outside close, only the review box is updated; no
		/// highscore is saved and no page is shown.
		/// </summary>
		private void CloseLesson(bool bShowAnalysePage)
		{
			m_bLessonClosed = true;
			int iCountWrongAnswers =  m_oWrongVocableList.Count;

			// Unworked questions exist when fewer answers than questions were given; they are
			// added from the question on screen (index m_iCounter - 1), or from the next one when
			// it is already answered, to the end, automatically after a timeout and otherwise
			// only if the user agrees.
			if (m_iCounter <= m_iMaxQuestionCounter && (m_iCounterRightAnswers + iCountWrongAnswers) < m_iMaxQuestionCounter )
			{
				if (m_bTimeOut || 
					(MDMessageBox.Show(this, "Sollen die nicht bearbeiteten Vokabeln in die Memobox übernommen werden?", "Vokabeln in Memobox übernehmen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.Yes))
				{
					// If no question has been shown yet, raising the counter to 1 makes the loop
					// start at index 0 so every vocable is added.
					if (m_iCounter == 0) m_iCounter++;
					for (int iActualQuestion = (bAlreadyAnswer ? m_iCounter : m_iCounter - 1); iActualQuestion < m_oRandomizeVocabels.Count; iActualQuestion++)
					{
						m_oWrongVocableList.Add(m_oRandomizeVocabels[iActualQuestion]);
					}
				}	
			}
			storeWrongVocables();
			// The remainder not answered at all, taken before the unworked vocables were added: 20
			// questions with 12 right and 3 wrong give 5.
			int iCounterWrongAnswers =  m_iMaxQuestionCounter -  m_iCounterRightAnswers - iCountWrongAnswers;
			#region GUI
			m_oSetElapsedTimeTimer.Stop();
			m_oGenerateNewQuestionTimer.Stop();
            if (bShowAnalysePage) 
            {
                UserBean ActualUser = DataContainer.Instance.User;
                // get lectionumbers
                String strActualLectionnumbers = "";
                // Builds the lesson text for the highscore entry, for example "3, 4, 7".
                List<int> oWorkedLessonNumbers = DataContainer.Instance.SelectedLectionnumbers;
                if (oWorkedLessonNumbers.Count == 1)
                {
                    strActualLectionnumbers += oWorkedLessonNumbers[0];
                }
                else
                {
                    strActualLectionnumbers += oWorkedLessonNumbers[0];
                    for (int i = 1; i < oWorkedLessonNumbers.Count; i++)
                    {
                        strActualLectionnumbers += ", " + oWorkedLessonNumbers[i];
                    }
                }
                HighscoreBean h = new HighscoreBean(ActualUser.getUserName(), strActualLectionnumbers, HighscoreBean.ExcerciseType.ONEFROMFOUR_EXERCISE,
                    System.DateTime.Now, m_iCounterRightAnswers, iCountWrongAnswers, iCounterWrongAnswers, m_iElapsedSecounds);
                // After saving, the stored list is sorted by HighscoreBean's own ordering and
                // every entry after the tenth is deleted, keeping a top ten.
                h.save();
                List<HighscoreBean> hlist = ArenaLoader.loadHighscore(HighscoreBean.ExcerciseType.ONEFROMFOUR_EXERCISE);
                hlist.Sort();
                while (hlist.Count > 10)
                {
                    hlist[10].delete();
                    hlist.RemoveAt(10);
                }
                // Fill Analysispanel
                ContentForm oContentForm = (ContentForm)ObjectFactory.GetObject("Arena.ArenaAnalysisWithTimeForm", m_iCounterRightAnswers, iCountWrongAnswers, iCounterWrongAnswers, Formatter.ConvertSecToMMSS(m_iTotalTimeSecounds), Formatter.ConvertSecToMMSS(m_iElapsedSecounds), "- Eins aus Vier -");
                // Set Analysispanel
                if (hlist.Contains(h))
                {
                    // If the new entry is still in the list, it made the top ten, and the
                    // highscore page is shown with the analysis page handed to it; otherwise the
                    // analysis page is shown directly.
                    MainFrame.Instance.SetLayout((ContentForm)ObjectFactory.GetObject("Arena.HighscoreForm", HighscoreBean.ExcerciseType.ONEFROMFOUR_EXERCISE, oContentForm), false);
                }
                else
                {
                    MainFrame.Instance.SetLayout(oContentForm, false);
                }
            }
			#endregion
		}
		private void CloseLesson()
		{
			CloseLesson(true);
		}

		/// <summary>
		/// Raised once, when the remaining time reaches zero; setting m_bTimeOut before CloseLesson
		/// makes the unworked vocables go to the review box without the question dialog.
		/// </summary>
		private void OneFromFourForm_TimeOut(object sender, EventArgs e)
		{
			m_oSetElapsedTimeTimer.Stop();
			MDMessageBox.Show(this, "Die Zeit ist abgelaufen! Die nicht gewussten und nicht bearbeiteten Vokabeln werden in die Memobox übernommen.", "Die Zeit ist abgelaufen.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            m_bTimeOut = true;
			CloseLesson();
		}
		#region EventHandler von OneFromFourControl
		private void OneFromFourForm_FLCheckAnswerClick(object sender, FLCheckAnswerEventArgs e)
		{
			if (bAlreadyAnswer) return;
			bAlreadyAnswer = true;
			// The control reports the chosen slot as 1..4, matching the shifted m_iRightAnswer.
			int iAnswer= Convert.ToInt32(e.Answers[0]);
			// Stops the clock on the last answer so the pause before closing is not counted as
			// answering time.
			if (m_iCounter == m_iMaxQuestionCounter) m_oSetElapsedTimeTimer.Stop();
			// Richtige Antwort
			if (iAnswer ==  m_iRightAnswer)
			{
				m_iCounterRightAnswers++;
				m_oGenerateNewQuestionTimer.Interval = m_iPauseRightAnswer;
				((OneFromFourControl)EmbeddedGUIControl).DisplayRightAnswer(iAnswer, DataContainer.Instance.User.Sound);
				m_oGenerateNewQuestionTimer.Start();
			}
			// Falsche Antwort
			else 
			{
				// m_iCounter was already raised when the question was shown, so the vocable being
				// answered sits at index m_iCounter - 1.
				m_oWrongVocableList.Add((ArenaVocableBean)m_oRandomizeVocabels[m_iCounter-1]);
				((OneFromFourControl)EmbeddedGUIControl).DisplayRightAndWrongAnswer(m_iRightAnswer, iAnswer, DataContainer.Instance.User.Sound);
				// A wrong answer gets a longer pause, 4 seconds against 2, so the right answer
				// stays readable while both are marked.
				m_oGenerateNewQuestionTimer.Interval = m_iPauseWrongAnswer;
				m_oGenerateNewQuestionTimer.Start();
			}
		}

		/// <summary>
		/// Ends the run early; CloseLesson then asks whether the unworked vocables go to the review
		/// box.
		/// </summary>
		private void OneFromFourForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
		{
			m_oSetElapsedTimeTimer.Stop();
			CloseLesson();
		}
		/// <summary>
		/// Übung wird abgebrochen, falls die Anwendung beendet werden soll, dann wird die komplette Anwendung geschlossen
		/// Die falsch beantworteten oder nicht bearbeiteten Vokab. werden in die Kartei gelegt
		/// </summary>
		/// <param name="bCloseApplication">Soll die komplette Anwendung beendet werden</param>
		public override bool ExternalContentClose(bool bCloseApplication, out bool bCloseDlg, bool bNoQuestion)
		{	
			// Always returns false; bCloseDlg tells the caller whether the quiz was actually
			// closed. Without a question (bNoQuestion) the close is taken as confirmed, and after
			// a No the lesson stays open and nothing is stored.
			bCloseDlg = false;

			DialogResult diaResult  = DialogResult.Yes;
			if (!bNoQuestion)
			{
				if (bCloseApplication)
				{
					diaResult = MDMessageBox.Show(this, "Willst du MemoduxPLUS wirklich beenden und somit die Übung vorzeitig abbrechen?", "Programmende ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}
				else
				{
					diaResult = MDMessageBox.Show(this, "Willst du die Übung vorzeitig abbrechen und zur Startseite wechseln?", "Übung beenden ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}
			}
			
			if (diaResult == DialogResult.No)
			{
				bCloseDlg = false;
				return false;
			}
			// Stores missed vocables but skips highscore and analysis, since the main window is
			// leaving this page.
			CloseLesson(false);
			bCloseDlg = true;
			return false;

		}


		/// <summary>
		/// Acts as a one-shot pause: the tick shows the next question, or closes the lesson after
		/// the last one, and stops the timer until the next answer restarts it.
		/// </summary>
		private void m_oGenerateNewQuestionTimer_Tick(object sender, EventArgs e)
		{
			GenerateQuestion();
			m_oGenerateNewQuestionTimer.Stop();
		}
		#endregion

		/// <summary>
		/// Counts one second per tick while the lesson is open. TimeSpan text is hh:mm:ss, so
		/// dropping the first three characters leaves mm:ss, and 75 seconds show as 01:15.
		/// </summary>
		private void m_oSetElapsedTimeTimer_Tick(object sender, System.EventArgs e)
		{
			if (!m_bLessonClosed)
			{
				m_iElapsedSecounds++;
				System.TimeSpan oTimeSpan = new TimeSpan(0,0,m_iElapsedSecounds);
				((OneFromFourControl)EmbeddedGUIControl).SetElapsedTime(oTimeSpan.ToString().Substring(3));
				((OneFromFourControl)EmbeddedGUIControl).SetRemainingTime( m_iTotalTimeSecounds, m_iTotalTimeSecounds - m_iElapsedSecounds);
				// Fires only on the exact tick where the remaining time reaches zero.
				if (m_iTotalTimeSecounds - m_iElapsedSecounds == 0 && m_oTimeOutEventHandler != null)
				{   
					m_oTimeOutEventHandler(this, new EventArgs());
				}
			}
			else
			{
				m_oSetElapsedTimeTimer.Stop();
			}
		}

		public override string getHelpPage()
		{
			return "16";
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Der Konstruktor
		/// </summary>
		public OneFromFourForm() : base(new OneFromFourControl() )
		{
			InitializeComponent();
        }


		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code
	

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "OneFromFourForm";
		}
		#endregion
		#endregion
    }
}
