/*
 * Runs a four-box matching exercise over the vocables of one campus category. The constructor
 * loads and shuffles the vocables and splits them into pages of four. GenerateNewWord picks one
 * offered translation per box and sends the page to the embedded control. The control raises
 * events back: a check compares the four answers with each box's accepted translations. It then
 * either unlocks the forward button, or marks right and wrong boxes and starts a timer whose tick
 * redraws the page with the right answers kept. Page number, per-box word and solution lists and
 * the shuffled vocable list are shared state, and vocables are swapped in place so help lookups by
 * box index stay aligned.
 */
#region Usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Campus;
using Priderex.MemoduxPlus.Tools;

#endregion

namespace Priderex.MemoduxPlus.BL.Campus
{
	public class ExerciseFourForm : CampusLessons
	{
		// Anz. Seiten, wobei jede Seite 4 WV Kästen bietet
		int m_iNumberOfPages = 1;
		// wie lange sollen die Kästen "wackeln" (bei richtiger LOsung), wenn wir im Modus 'Maus' sind.
		int m_iPauseBetweenQuestion = 2000;
		/// <summary>
		/// Set in the constructor when the mode argument equals lowercase "true"; decides which
		/// translations count as answers and whether offered words are used up when placed
		/// correctly.
		/// </summary>
		bool m_bIsMouseMode;
		string m_strSessiontype = "";

		// Stammformen einer Familie
		// For instance Bolus, Bola, Bolum
		List<string> m_oWordList = new List<string>();
		/// <summary>
		/// After a failed check holds one entry per box: the accepted answer when the box was
		/// right, otherwise an empty string, which the tick handler shows again.
		/// </summary>
		List<string> m_oTranslationList = new List<string>();

		// alle Wörter (-objekte), bzw. geordnet von 1 bis NumberOfPages in 4er Gruppen.
		IList m_oAllVocableList = null;

		// Vorgabewörter für die drei gesplitteten Wörter (nur im Modus Maus)
		List<string> m_oRandomSolutionList = null;
		// Liste mit den möglichen Lösungen bzw. aus welchen Vorgabewörtern weggelöscht werden muss, falls
		// die Lösung erfolgreich war.
		// Z.B. eine Seite hat als Inhalt: Brief[Zettel, Briefmarke, Warenaussendung] Kreuzer[Brotmesser, Ruderboot, Schiff] ....
		// Wird ein falsches Wort in einen WV Kasten fallen gelassen (Mausmodus), dann wackelt der Case und das falliengelassene Wort wird auch
		// wellig dargestellt. Liste würde dann erneut ein Wort enthalten (einmal das originale und eben das falliengelassene): [Warenaussendung, Ruderboot]
		// Somit weiss man, dass man aus dem Pool der Vorgabewörter 'Ruderboot' löschen kann.
		List<List<string>> m_oAllSolutionsListOfLists = new List<List<string>>();
		// Kopie von m_oRandomSolutionList
		List<string> m_oCopySolutionList = new List<string>();

		// Muss in einem LessonForm definiert sein
		string m_strTitle = "";
		string m_strSubject = "";

		/// <summary>
		/// One-based; page p uses the vocables at positions (p-1)*4 to (p-1)*4+3 of
		/// m_oAllVocableList.
		/// </summary>
		int m_iActualPagenumber = 1;
		/// <summary>
		/// Single-shot delay after a wrong check: started in the check handler, stopped in its own
		/// tick and whenever the exercise is left or closed.
		/// </summary>
		Timer m_oGenerateNewQuestionTimer = new Timer();


		public ExerciseFourForm(string strType, string strTitle, string strMouseMode, string strIndex, IList oIList)
			: base(new ExerciseFourControl(   ))
		{
			// Index into oIList of the category to practise; int.Parse throws on text that is not
			// a number.
			int iIndex = int.Parse(strIndex);

			m_bIsMouseMode = (strMouseMode.Equals(Boolean.TrueString.ToLower()));

			InitializeComponent();

			(EmbeddedGUIControl as ExerciseFourControl).FLLessonNextClick     += new ExerciseFourControl.FLLessonNextClickEventHandler    (ExerciseFourForm_FLLessonNextClick);
			(EmbeddedGUIControl as ExerciseFourControl).FLLessonEndClick      += new ExerciseFourControl.FLLessonEndClickEventHandler     (ExerciseFourForm_FLLessonEndClick);
			(EmbeddedGUIControl as ExerciseFourControl).FLCheckAnswer         += new ExerciseFourControl.FLCheckAnswerEventHandler        (ExerciseFourForm_FLCheckAnswer);
			(EmbeddedGUIControl as ExerciseFourControl).FLShowHelp            += new ExerciseFourControl.FLShowHelpEventHandler           (ExerciseFourForm_FLShowHelp);

			m_strTitle = strTitle;
			m_strSubject=	(((CampusCategorie) oIList[iIndex]).Name);
			m_strSessiontype = strType;

			// Prefixes the subject for the three field kinds; any other session type keeps the
			// bare category name.
			switch (m_strSessiontype)
			{
				case "LearnObjectFields": m_strSubject = "Sachfeld: "    + m_strSubject; break;
				case "LearnWordFields"	: m_strSubject = "Wortfeld: "    + m_strSubject; break;
				case "LearnWordFamilies": m_strSubject = "Wortfamilie: " + m_strSubject; break;
			}

			m_oGenerateNewQuestionTimer.Interval=m_iPauseBetweenQuestion;
			m_oGenerateNewQuestionTimer.Tick += new EventHandler(m_oGenerateNewQuestionTimer_Tick);
			// Sorted in place so the last element passed to the loader is the highest selected
			// lesson number.
			DataContainer.Instance.SelectedLectionnumbers.Sort();
			IList oSumList = new ArrayList();

			oSumList = ObjectLoader.loadVocableForCampus(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers .Count-1],
				                                          ResourcesLocations.GetSeriesCode(),(CampusCategorie) oIList[iIndex]);
			m_oAllVocableList = CollectionServices.RandomizeIList(oSumList);

			// Navigation festlegen
			MainFrame.Instance.EnableControls(false, true, true, false, false, true);

			m_iActualPagenumber=1;
			// Integer division drops a remainder: 10 vocables give 2 pages and the last 2 shuffled
			// vocables are never shown; fewer than 4 give 0 pages and no page is built.
			m_iNumberOfPages=m_oAllVocableList.Count/4;

			if (m_iNumberOfPages > 0)
			{
				GenerateNewWord();
			}
			MainFrame.SetCursor(Cursors.Default);
		}


		public override void GetBackgroundImage()
		{
			BackgroundFileName = "Campus";
		}


		/// <summary>
		/// Builds page m_iActualPagenumber: reads its four vocables, collects each box's accepted
		/// translations, chooses one offered word per box, shuffles them and sends everything to
		/// the control with empty answer boxes.
		/// </summary>
		private void GenerateNewWord()
		{
			// zu beginn Array fuer WV Kasten leeren
			m_oTranslationList.Clear    ();
			m_oWordList.Clear           ();
			m_oAllSolutionsListOfLists.Clear  ();

			// vorgabewoerter herausholen
			for (int i = 0 ; i <= 3 ; ++i)
			{
				VocableBean oVocableBean = (VocableBean) m_oAllVocableList[(m_iActualPagenumber-1)*4 + i];
				m_oWordList.Add(oVocableBean.getWord());

				if (m_bIsMouseMode == true)
				{
					// Mouse mode accepts only translations relevant up to the selected lesson,
					// shuffled so the pick below varies; keyboard mode accepts every translation.
					m_oAllSolutionsListOfLists.Add(CollectionServices.RandomizeList(oVocableBean.getRelevantTranslationsUptoSelectedLesson()));
				}
				else
				{
					m_oAllSolutionsListOfLists.Add(oVocableBean.getAllTranslationWords());
				}
			}

			List<string> oSolutions = new List<string>();

			// Nun muessen wir ein Heuristik darueber aufbauen, welche WV Items zu welchen WV Solution Items passen.
			for (int i = 0; i <= 3; ++i)
			{
				string strSolution = "";
				bool bOuterResult = false;

				// First choice is the first candidate of box i that no other box accepts, so the
				// offered word fits exactly one box. Example: boxes accepting [A,B], [B,C], [D],
				// [E] get A, C, D, E, since B is skipped for box 1 because box 0 also accepts it.
				for (int j = 0; j < m_oAllSolutionsListOfLists[i].Count && bOuterResult == false; ++j)
				{
					strSolution = (string)m_oAllSolutionsListOfLists[i][j];

					bool bInnerResult = false;

					for (int k = 0; k <= 3 && bInnerResult == false; ++k)
					{
						if (i != k && m_oAllSolutionsListOfLists[k].Contains(strSolution))
						{
							bInnerResult = true;
							// Clearing here leaves strSolution empty when every candidate is
							// shared.
							strSolution = "";
						}
					}

					if (bInnerResult == false)
					{
						bOuterResult = true;
					}
				}

				// Every candidate of box i is shared with another box, or the list is empty, so a
				// shared word is used instead.
				if (bOuterResult == false)
				{
					bool bIsDoublette = false;

					// Shared with an earlier box k: that box's already chosen word is replaced by
					// the shared one, and box i is offered the same word as well.
					for (int j = 0; bIsDoublette == false && j < m_oAllSolutionsListOfLists[i].Count; ++j)
					{
						strSolution = (string)m_oAllSolutionsListOfLists[i][j];
						for (int k = 0; bIsDoublette == false && k < i; ++k)
						{
							if ( m_oAllSolutionsListOfLists[k].Contains(strSolution))
							{
								bIsDoublette = true;
								oSolutions[k] = strSolution;
							}
						}
					}


					// Otherwise shared with a later box k: box i and box k trade their word and
					// solution list, and box i is offered the shared word.
					for (int j = 0; bIsDoublette == false && j < m_oAllSolutionsListOfLists[i].Count; ++j)
					{
						strSolution = (string)m_oAllSolutionsListOfLists[i][j];
						for (int k = i + 1; bIsDoublette == false && k <= 3; ++k)
						{
							if (m_oAllSolutionsListOfLists[k].Contains(strSolution))
							{
								string strHelp = m_oWordList[i];
								m_oWordList[i] = m_oWordList[k];
								m_oWordList[k] = strHelp;

								List<string> oListHelp = m_oAllSolutionsListOfLists[i];
								m_oAllSolutionsListOfLists[i] = m_oAllSolutionsListOfLists[k];
								m_oAllSolutionsListOfLists[k] = oListHelp;

                                // Swapping the vocable list entries too keeps help lookups by box
                                // index pointing at the vocable now shown in that box.
                                VocableBean oVocableBeanHELP = (VocableBean)m_oAllVocableList[(m_iActualPagenumber - 1) * 4 + i];

                                m_oAllVocableList[(m_iActualPagenumber - 1) * 4 + i] = m_oAllVocableList[(m_iActualPagenumber - 1) * 4 + k];
                                m_oAllVocableList[(m_iActualPagenumber - 1) * 4 + k] = oVocableBeanHELP;

                                bIsDoublette = true;
							}
						}
					}
				}


				// If neither pass found a shared word, strSolution holds the last candidate
				// examined, or stays empty for an empty list.
				oSolutions.Add(strSolution);
			}

			// Shuffled so the offered words do not line up with their boxes; four vocables always
			// exist here, so indices 0 to 3 are valid.
			m_oRandomSolutionList = CollectionServices.RandomizeList(oSolutions);

			((ExerciseFourControl) EmbeddedGUIControl).DisplayWordAndTranslation( m_bIsMouseMode, m_oWordList[0], "", m_oWordList[1], "", m_oWordList[2], "", m_oWordList[3],
																					 "", m_strTitle, m_strSubject, m_iActualPagenumber, m_iNumberOfPages,
			                                                                         m_oRandomSolutionList[0], m_oRandomSolutionList[1],   m_oRandomSolutionList[2],  m_oRandomSolutionList[3]);
		}


		/// <summary>
		/// Case-insensitive match under the current culture; only the given word is trimmed, not
		/// the list entries, and a null word throws.
		/// </summary>
		private bool ContainsInList(List<string> oList, string strWord)
		{
			foreach(string strItem in oList)
			{
				if (strItem.Equals(strWord.Trim(), StringComparison.CurrentCultureIgnoreCase)) return true;
			}

			return false;
		}

		#region Campus Events

		void ExerciseFourForm_FLLessonEndClick(object sender, FLLessonEndClickEventArgs e)
		{
			// Stopped first so a pending tick cannot redraw this page after the layout changes.
			m_oGenerateNewQuestionTimer.Stop();

			NavigationHistory.Instance.GetPreviousPage();
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
		}

		void ExerciseFourForm_FLLessonNextClick(object sender, FLParameterisedClickEventArgs e)
		{
			// A "words" parameter advances one page and rebuilds it; any other value leaves the
			// exercise and hands the session type to the previous page's object.
			if (e.Parameter[0].Equals("words"))
			{
				++m_iActualPagenumber;
				GenerateNewWord();
			}
			else
			{
				MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage(), m_strSessiontype), false);
			}
		}

		void ExerciseFourForm_FLCheckAnswer(object sender, FLCheckAnswerEventArgs eventArgs)
		{
			var eventData = eventArgs.Answers;

			// Anatomie des Events:
			// Statt in jedes Wv Item per ON_PRESS reinzubuchen, kommt hier eine Anzahl von Strings, welche resp. in den WV Items
			// reingebucht wurden. Anzahl Strings sind immer gleich viel wie viele wir WV Items pro Page haben.

			// Instead of meassuring each WV Item whether its 'Press' or a 'RollOut', we submit a list of strings. That way we can measure only one time.
			// The amount of strings is the same like we got WV Items on a page.

			bool bAllWordsBelongFamilly =    (ContainsInList(m_oAllSolutionsListOfLists[0], eventData[0]))
										 && (ContainsInList(m_oAllSolutionsListOfLists[1], eventData[1]))
				                         && (ContainsInList(m_oAllSolutionsListOfLists[2], eventData[2]))
				                         && (ContainsInList(m_oAllSolutionsListOfLists[3], eventData[3]));

			// All four boxes right: the forward button is unlocked and told whether this is the
			// last page.
			if (bAllWordsBelongFamilly)
			{
				((ExerciseFourControl) EmbeddedGUIControl).ActivateForwardButton(m_iActualPagenumber == m_iNumberOfPages, DataContainer.Instance.User.Sound);
			}
			else
			{
				// Rebuilt on every wrong check from the current page's offered words, so earlier
				// attempts leave no trace.
				m_oTranslationList.Clear();
				m_oCopySolutionList.Clear();

				m_oCopySolutionList.AddRange(m_oRandomSolutionList);
 
				for (int i = 0 ; i <= 3 ; ++i)
				{
                    // Box i is compared only with its own accepted list, so an answer that fits
                    // another box still counts as wrong here.
                    if (ContainsInList(m_oAllSolutionsListOfLists[i], eventData[i]))
					{
                        m_oTranslationList.Add(eventData[i]);

                        if (m_bIsMouseMode == true)
						{
							// In mouse mode a correctly placed word is blanked in the copy so the
							// redrawn page no longer offers it. Example: right answers in boxes 0
							// and 2 give translations [w0, "", w2, ""] and ShowRight(true, false,
							// true, false).
							m_oCopySolutionList[m_oCopySolutionList.IndexOf(eventData[i])] = "";
						}
					}
					else
					{
						m_oTranslationList.Add("");
					}
				}

				((ExerciseFourControl) EmbeddedGUIControl).ShowRight(   m_oTranslationList[0] != "",
																		m_oTranslationList[1] != "",
																		m_oTranslationList[2] != "",
																		m_oTranslationList[3] != "",
																		DataContainer.Instance.User.Sound);

				// After m_iPauseBetweenQuestion milliseconds the tick redraws the page with right
				// answers filled in and wrong boxes empty.
				m_oGenerateNewQuestionTimer.Start();
			}
		}

		private void ExerciseFourForm_FLShowHelp(object sender, FLShowHelpEventArgs eventArgs)
		{
            // The event carries the box index as text; the vocable list was reordered in
            // GenerateNewWord so this index matches the box shown.
            int iIndex = int.Parse(eventArgs.Word);

            VocableBean oVocableBean = (VocableBean)m_oAllVocableList[(m_iActualPagenumber-1)*4 + iIndex];

			string strForms = "";
            string[] strFormsArray = oVocableBean.getForms();

			// Each form goes on its own line; the caution text is appended after the last one when
			// the dialog is filled.
			for (int i = 0; i < strFormsArray.Length; i++)
			{
				strForms += strFormsArray[i] + "\n";
			}

			string strJunctures = "";

			// Up to three set phrases, each shown as Latin => German; a pair is skipped when
			// either side is null.
			for (int iLoop = 1 ; iLoop <= 3 ; ++iLoop)
			{
				string strSpellingLatin  = oVocableBean.getJunkturLatin (iLoop);
				string strSpellingGerman = oVocableBean.getJunkturGerman(iLoop);

				if (strSpellingLatin != null && strSpellingGerman != null)
				{
					strJunctures = strJunctures + strSpellingLatin + " => ";
					strJunctures = strJunctures + strSpellingGerman + "\n";
				}
			}

			TranslationHelpForm oTranslationHelpForm = new TranslationHelpForm(  );
			oTranslationHelpForm.DisplayHelp(oVocableBean.getWord(), oVocableBean.getForeignWordGerman(), oVocableBean.getForeignWordEnglish(),
				oVocableBean.getForeignWordFrench(), oVocableBean.getForeignWordItalian(), strForms + oVocableBean.getCave(), strJunctures);
			oTranslationHelpForm.ShowDialog(this);
			oTranslationHelpForm.Dispose();
		}


		private void m_oGenerateNewQuestionTimer_Tick(object sender, EventArgs e)
		{
			// Stopped first so the tick runs only once per wrong check.
			m_oGenerateNewQuestionTimer.Stop();
			((ExerciseFourControl) EmbeddedGUIControl).DisplayWordAndTranslation(m_bIsMouseMode, m_oWordList[0], m_oTranslationList[0], m_oWordList[1], m_oTranslationList[1],
				 m_oWordList[2], m_oTranslationList[2], m_oWordList[3], m_oTranslationList[3], m_strTitle, m_strSubject, m_iActualPagenumber, m_iNumberOfPages,
				 m_oCopySolutionList[0], m_oCopySolutionList[1], m_oCopySolutionList[2], m_oCopySolutionList[3]);
		}

		#endregion

        public override string getHelpPage()
        {
		    // Returns a help page id per session type: the three field kinds share one, the other
		    // three listed types share another, and any other type gives an empty string.
		    switch (m_strSessiontype) 
		    {
				case "LearnObjectFields" :
				case "LearnWordFields" :
				case "LearnWordFamilies":                return "127";

				case "LearnPartOfSpeech" :
				case "LearnPerfectCreation" :
				case "LearnGenus":                       return "128";
		    }
		    return "";
        }

        public override bool ExternalContentClose(bool bCloseApplication, out bool bCloseDlg, bool bNoQuestion)
        {
			// Stops a pending redraw and always agrees to close without asking.
			m_oGenerateNewQuestionTimer.Stop();
			bCloseDlg = true;
        	return true;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "ExerciseFourForm";
		}

	}
}
