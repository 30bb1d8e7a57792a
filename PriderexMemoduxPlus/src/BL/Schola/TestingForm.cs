/*
 * Runs a vocabulary test. It shuffles the vocables of the selected lessons, asks them one at a
 * time in the user's translation direction and scores the typed answers. When all are answered or
 * the test is closed, it stores missed vocables in the memobox and opens the analysis page. Two
 * WinForms timers drive the flow: a start timer shows the first question, and a show timer,
 * restarted after each answer or skip, either shows the same vocable again for its next
 * translation, loads the next unanswered vocable or closes the lesson. Vocables are tracked by
 * their 1-based position in the shuffled list, and skipped positions are revisited in a cycle
 * until every position has been scored.
 */
using System;
using System.Windows.Forms;

using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.GUI.Flash.Schola;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.Memobox;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.BL.Schola {
	public class TestingForm : ScholaLessons {
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Shuffled vocables of the selected lessons; m_iCounter indexes it 1-based.
		/// </summary>
		private IList m_oVocableList;
		private bool m_bAnswerWithHelp = false;
		/// <summary>
		/// Translations of the current vocable still to be asked in the Latin direction. Each check
		/// removes one, and a skip sets it to null, which tells the show timer to move on instead
		/// of showing the vocable again.
		/// </summary>
		private List<TranslationBean> m_oTranslationsList;

		///<summary>All translations, which will be used later</summary>
		private List<TranslationBean> m_oTranslationsLaterList;

		private List<string> m_oJunkturList;
		private VocableBean m_oVocable;

		private string m_strFormsCave;
		private string m_strGermanWordToDisplay;
		private string m_strForeignWords1;
		private string m_strForeignWords2;

		private int m_iCorrectAnswers = 0;
		private int m_iCorrectTranslations;
		private int m_iWrongTranslations;

		/// <summary>
		/// 1-based position of the current vocable in m_oVocableList, stored as is in
		/// m_oAnsweredVocables.
		/// </summary>
		private int m_iCounter = 1;
		private int m_iMaxQuestionCounter = 1;
		/// <summary>
		/// 1-based number of the translation prompt being asked for the current vocable, out of
		/// m_iMaxCountOfVocable (all translations in the Latin direction, 1 in the German
		/// direction).
		/// </summary>
		private int m_iCurrentCountOfVocable = 1;
		private int m_iMaxCountOfVocable = 1;
		/// <summary>
		/// 1-based positions of vocables already scored right or wrong; its count gives the
		/// question number shown and decides when the lesson ends.
		/// </summary>
		private List<int> m_oAnsweredVocables;

		/// <summary>
		/// Vocables answered wrongly or with help, plus unanswered ones if the user agrees on
		/// closing; this list is stored in the memobox.
		/// </summary>
		private IList m_oWrongVocableList;

		private Timer m_oShowVocableTimer;

		private Timer m_oStartLessonTimer;

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();

			// 
			// ScholaVocableExercisesForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "TestingForm";
			
		}
		#endregion

		/// <summary>
		/// Initializes TestingForm and enables the necessary FunctionControls on the MainFrame </summary>
		public TestingForm()
			: base(new TestingControl()) {
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			MainFrame.Instance.EnableControls(false, true, false, false, false, true);
			((TestingControl)this.EmbeddedGUIControl).FLNavigateForwardClick += new TestingControl.FLNavigateForwardClickEventHandler(this.TestingForm_FLNavigateForwardClick);
			((TestingControl)this.EmbeddedGUIControl).FLCheckAnswerClick += new TestingControl.FLCheckAnswerClickEventHandler(this.TestingForm_FLCheckAnswerClick);
			((TestingControl)this.EmbeddedGUIControl).FLLessonShowHelpClick += new TestingControl.FLLessonShowHelpClickEventHandler(this.TestingForm_FLLessonShowHelpClick);
			((TestingControl)this.EmbeddedGUIControl).FLVocableSkipClick += new TestingControl.FLVocableSkipClickEventHandler(this.TestingForm_FLVocableSkipClick);

			m_oAnsweredVocables = new List<int>();
			LoadVocables();
			m_iCounter = 1;
			m_iMaxQuestionCounter = m_oVocableList.Count;
			m_iCurrentCountOfVocable = 1;

			// Throws if no vocable was loaded; each Generate call sets this value again for the
			// vocable it asks.
			VocableBean oVocable = (VocableBean)m_oVocableList[(m_iCounter - 1)];
			m_iMaxCountOfVocable = oVocable.getTranslations().Count;

			m_oShowVocableTimer = new Timer();
			m_oShowVocableTimer.Interval = 500;
			m_oShowVocableTimer.Tick += new EventHandler(m_oShowVocableTimer_Tick);

			m_oWrongVocableList = new System.Collections.ArrayList();

			m_oStartLessonTimer = new Timer();
			m_oStartLessonTimer.Interval = 500;
			m_oStartLessonTimer.Tick += new EventHandler(m_oStartLessonTimer_Tick);
			// The first question is generated on the first tick, 500 ms later, not in the
			// constructor; the tick stops the timer, so it fires only once.
			m_oStartLessonTimer.Start();

		}

		private void m_oStartLessonTimer_Tick(object sender, EventArgs e) {
			m_oStartLessonTimer.Stop();
			GetNextVocable();
		}

		private void m_oShowVocableTimer_Tick(object sender, EventArgs e) {

			m_oShowVocableTimer.Stop();
			// Remaining translations mean the Latin vocable has more prompts, so the same vocable
			// is shown again; GenerateGermanQuestion never fills this list, so German questions
			// always move on.
			if (m_oTranslationsList != null && m_oTranslationsList.Count > 0) {
				DisplayCurrentVocable();
			}
			else if (m_oAnsweredVocables.Count < m_iMaxQuestionCounter) {
				GetNextVocable();
			}
			else {
				// Every position has been scored, so the lesson ends with the analysis page.
				CloseLesson();
			}

		}

		private void LoadVocables() {
			m_oVocableList = (IList)ObjectLoader.loadVocable(DataContainer.Instance.SelectedLectionnumbers.ToArray(), ResourcesLocations.GetSeriesCode());
			m_oVocableList = CollectionServices.RandomizeIList(m_oVocableList);
		}

		/// <summary>Generates and displays a new Question</summary>
		private void GetNextVocable() {
			// Direction 1 shows the Latin word and expects its translations; any other value shows
			// a German word and expects the Latin word.
			if (DataContainer.Instance.User.Translationdirection == 1) {
				GenerateLatinQuestion();
			}
			else {
				GenerateGermanQuestion();
			}
			DisplayCurrentVocable();
		}

		private void DisplayCurrentVocable() {
			((TestingControl)this.EmbeddedGUIControl).ShowHelp(false);
			// The help flag holds per prompt: it is cleared on every display, so a hint only marks
			// the next answer as wrong.
			m_bAnswerWithHelp = false;
			if (DataContainer.Instance.User.Translationdirection == 1) {
				ShowLatinQuestion();
			}
			else {
				ShowGermanQuestion();
			}
		}

		private void GenerateLatinQuestion() {
			m_oVocable = (VocableBean)m_oVocableList[(m_iCounter - 1)];
			m_oTranslationsList = new List<TranslationBean>();
			m_oJunkturList = new List<string>();
			// Every translation becomes a separate prompt, and the junkturs of all translations
			// are shown together.
			foreach (TranslationBean oTranslation in m_oVocable.getTranslations()) {
				m_oTranslationsList.Add(oTranslation);
				foreach (string oJunktur in oTranslation.getJunkturs()) {
					m_oJunkturList.Add(oJunktur);
				}
			}

			m_oTranslationsLaterList = new List<TranslationBean>();
			foreach (TranslationBean oTranslation in m_oVocable.getLaterTranslations()) {
				m_oTranslationsLaterList.Add(oTranslation);
			}

			m_iMaxCountOfVocable = m_oTranslationsList.Count;

			m_strFormsCave = m_oVocable.getFormenCaveString();

			List<string> oForeignWordsList = new List<string>(m_oVocable.getForeignWords());
			// Foreign words are shown as two pairs, so getForeignWords must return at least four
			// entries or GetRange throws.
			m_strForeignWords1 = CollectionServices.CreateFormattedString(oForeignWordsList.GetRange(0, 2).ToArray(), "", true);
			m_strForeignWords2 = CollectionServices.CreateFormattedString(oForeignWordsList.GetRange(2, 2).ToArray(), "", true);
			((TestingControl)this.EmbeddedGUIControl).EnableHelp(HasVocableHelp(oForeignWordsList, m_oJunkturList.ToArray()));
		}

		private void GenerateGermanQuestion() {
			m_oVocable = (VocableBean)m_oVocableList[(m_iCounter - 1)];
			List<string> oGermanTranslations = new List<string>();
			oGermanTranslations.AddRange(m_oVocable.getRelevantTranslationsUptoSelectedLesson());

			int iCounter = 0;

			// Drops a candidate German word when a vocable earlier in the shuffled list (positions
			// before m_iCounter) has the same translation, ignoring case, while more than one
			// candidate remains; e.g. candidates Haus and Heim, with heim used earlier, leave
			// Haus. Setting iCounter to m_iMaxQuestionCounter ends the scan for that word.
			foreach (String strTranslation in m_oVocable.getRelevantTranslationsUptoSelectedLesson()) {
				iCounter = 0;
				while (iCounter < m_iMaxQuestionCounter) {
					if (iCounter == (m_iCounter - 1)) {
						break;
					}
					foreach (String strTranslationVocable in ((VocableBean)m_oVocableList[iCounter]).getRelevantTranslationsUptoSelectedLesson()) {
						if (strTranslation.ToUpper().Equals(strTranslationVocable.ToUpper()) && oGermanTranslations.Count > 1) {
							oGermanTranslations.Remove(strTranslation);
							iCounter = m_iMaxQuestionCounter;
							break;
						}
					}
					iCounter++;
				}
			}
			// One of the remaining candidates is picked at random as the question.
			int iIndex = Randomizer.Instance.Next(oGermanTranslations.Count);
			m_strGermanWordToDisplay = oGermanTranslations[iIndex];

			// German questions show no forms and expect a single answer, the Latin word.
			m_strFormsCave = "-";
			m_oJunkturList = new List<string>();
			foreach (TranslationBean oTranslation in m_oVocable.getTranslations()) {
				foreach (string oJunktur in oTranslation.getJunkturs()) {
					m_oJunkturList.Add(oJunktur);
				}
			}

			m_iMaxCountOfVocable = 1;

			List<string> oForeignWordsList = new List<string>(m_oVocable.getForeignWords());
			m_strForeignWords1 = CollectionServices.CreateFormattedString(oForeignWordsList.GetRange(0, 2).ToArray(), "", true);
			m_strForeignWords2 = CollectionServices.CreateFormattedString(oForeignWordsList.GetRange(2, 2).ToArray(), "", true);
			((TestingControl)this.EmbeddedGUIControl).EnableHelp(HasVocableHelp(oForeignWordsList, m_oJunkturList.ToArray()));

		}

		private void ShowLatinQuestion() {
			((TestingControl)this.EmbeddedGUIControl).DisplayWord((m_oAnsweredVocables.Count + 1), m_iMaxQuestionCounter
				 , m_iCurrentCountOfVocable, m_iMaxCountOfVocable, m_oVocable.getWord(), m_strFormsCave
				 , m_strForeignWords1, m_strForeignWords2, m_oJunkturList.ToArray());

			//Save current Mouse Position
			Point oCurrentMousePosition = Cursor.Position;
			//Move mouse away from answer button
			oCurrentMousePosition.X = oCurrentMousePosition.X - 1;
			// The cursor moves one pixel left here and one pixel right after each answer or skip,
			// so it ends where it started.
			Cursor.Position = oCurrentMousePosition;

			if (DataContainer.Instance.User.Talk) {
				SoundServices.PlayArticulation(m_oVocable, (DataContainer.Instance.User.Articulation == 1));
			}
		}

		private void ShowGermanQuestion() {
			((TestingControl)this.EmbeddedGUIControl).DisplayWord((m_oAnsweredVocables.Count + 1), m_iMaxQuestionCounter, 1, 1, m_strGermanWordToDisplay
				, m_strFormsCave, m_strForeignWords1, m_strForeignWords2, m_oJunkturList.ToArray());

			//Save current Mouse Position
			Point oCurrentMousePosition = Cursor.Position;
			//Move mouse away from answer button
			oCurrentMousePosition.X = oCurrentMousePosition.X - 1;
			Cursor.Position = oCurrentMousePosition;
		}

		/// <summary>
		/// Help is available when any foreign word is non-empty or the first junktur is non-empty;
		/// later junkturs are not checked, and empty inputs give false.
		/// </summary>
		private bool HasVocableHelp(List<string> oForeignWordsList, string[] aJunkturs) {

			foreach (string strForeingWord in oForeignWordsList) {
				if (!strForeingWord.Equals("")) {
					return true;
				}
			}
			if (aJunkturs.Length > 0 && !aJunkturs[0].Equals("")) {
				return true;
			}

			return false;
		}

		private void ShowNextVocable() {

			// Any wrong prompt, including one answered after a hint, files the whole vocable as
			// wrong. It counts as correct only when every prompt asked was right, e.g. 3
			// translations all right gives 3 == 3. A skip without a wrong answer leaves the
			// position unscored, so the vocable is asked again later.
			if (m_iWrongTranslations > 0) {
				m_oWrongVocableList.Add((VocableBean)m_oVocableList[m_iCounter - 1]);
				m_oAnsweredVocables.Add(m_iCounter);
			}
			else if (m_iCorrectTranslations == m_iCurrentCountOfVocable) {
				m_iCorrectAnswers++;
				m_oAnsweredVocables.Add(m_iCounter);
			}

			if (m_oAnsweredVocables.Count < m_iMaxQuestionCounter) {
				// Moves to the next unscored position and wraps from the last back to 1; e.g. with
				// 5 vocables, at position 4 and with 5 scored, it goes to 1. The outer check stops
				// the loop from running forever once all positions are scored.
				do {
					if (m_iCounter < m_iMaxQuestionCounter) {
						m_iCounter++;
					}
					else {
						m_iCounter = 1;
					}
				}
				while (m_oAnsweredVocables.Contains(m_iCounter));
			}

			m_iCurrentCountOfVocable = 1;
			m_iCorrectTranslations = 0;
			m_iWrongTranslations = 0;
			m_bAnswerWithHelp = false;

			// The tick then loads the next vocable or closes the lesson; the interval is 2000 ms
			// after a check and 1 ms after a skip.
			m_oShowVocableTimer.Start();

		}

		/// <summary>Opens the Page with the Analysis of the Exercise</summary>
		private void OpenAnalysisPage(string strAnalysisForm, int iCorrectAnswers, int iWrongAnswers, int iNotArranged, int iWrongVocableListCount) {
			MainFrame.Instance.SetLayout(ObjectFactory.GetObject(strAnalysisForm, iCorrectAnswers, iWrongAnswers, iNotArranged, iWrongVocableListCount), false);
		}

		private void CloseLesson(string strAnalysisForm, bool bShowAnalysePage) {

			//removo questions to wrong question list
			if (((m_iCurrentCountOfVocable > 1) && (m_iWrongTranslations > 0)) || m_bAnswerWithHelp) {
				m_oWrongVocableList.Add((VocableBean)m_oVocableList[m_iCounter - 1]);
				m_oAnsweredVocables.Add(m_iCounter);
			}

			// Both timers stop, so no later tick can show a question or close the lesson a second
			// time.
			m_oShowVocableTimer.Stop();
			m_oStartLessonTimer.Stop();


			// The user is asked only while positions remain unscored; on Yes, every unscored
			// vocable joins the wrong list and is therefore also counted as wrong on the analysis
			// page.
			if ((m_oAnsweredVocables.Count < m_iMaxQuestionCounter) && (DialogResult.Yes == MDMessageBox.Show(this, "Sollen die nicht gelernten Vokabeln in die Memobox übernommen werden?", "Vokabeln in Memobox übernehmen?",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question))) {
				for (int i = 0; i < m_oVocableList.Count; i++) {
					if (!m_oAnsweredVocables.Contains(i + 1)) {
						m_oWrongVocableList.Add(m_oVocableList[i]);
					}
				}
			}

			// The returned count, not the list size, is passed on as the number of vocables put in
			// the memobox.
			int iMemoboxedVocableCount = MemoboxAccessAdapter.storeWrongVocable(m_oWrongVocableList, DataContainer.Instance.User);

			if (bShowAnalysePage) {
				// The not-arranged count is total minus scored; e.g. 10 vocables with 7 scored
				// gives (10 - 1) - 7 + 1 = 3.
				OpenAnalysisPage(strAnalysisForm, m_iCorrectAnswers, m_oWrongVocableList.Count, (m_iMaxQuestionCounter - 1) - m_oAnsweredVocables.Count + 1, iMemoboxedVocableCount);
			}
		}

		private void CloseLesson(string strAnalysisForm) {
			CloseLesson(strAnalysisForm, true);
		}

		private void CloseLesson(bool bShowAnalysePage) {
			CloseLesson("Schola.ScholaTestingAnalysisForm", bShowAnalysePage);
		}

		private void CloseLesson() {
			CloseLesson(true);
		}

		private void TestingForm_FLVocableSkipClick(object sender, System.EventArgs e) {

			//remove question to wrong question list
			if ((m_iCurrentCountOfVocable > 1) && (m_iWrongTranslations > 0) || m_bAnswerWithHelp) {
				m_iWrongTranslations++;
			}

			// Null drops any remaining translations, and the 1 ms interval shows the next vocable
			// almost at once.
			m_oTranslationsList = null;
			m_oShowVocableTimer.Interval = 1;

			//Save current Mouse Position
			Point oCurrentMousePosition = Cursor.Position;
			//Move mouse away from answer button
			oCurrentMousePosition.X = oCurrentMousePosition.X + 1;
			Cursor.Position = oCurrentMousePosition;
			ShowNextVocable();
		}

		private void TestingForm_FLCheckAnswerClick(object sender, FLCheckAnswerEventArgs e) {
			bool bCorrectResponse = false;
			String strTranslations = null;
			if (DataContainer.Instance.User.Translationdirection == 1) {
				TranslationBean oSelectedTranslation = null;
				// The answer is checked against each remaining translation, and the first match is
				// consumed. With no match, a random remaining translation is consumed and shown as
				// the solution, so each check uses up exactly one prompt.
				foreach (TranslationBean oTranslationToCheck in m_oTranslationsList) {
					bCorrectResponse = CollectionServices.compareTranslation(e.Answers[0], oTranslationToCheck.getAllExistingTranslations());
					if (bCorrectResponse) {
						bCorrectResponse = true;
						oSelectedTranslation = oTranslationToCheck;
						break;
					}
				}

				if (oSelectedTranslation == null) {
					oSelectedTranslation = m_oTranslationsList[Randomizer.Instance.Next(m_oTranslationsList.Count)];
				}

				m_oTranslationsList.Remove(oSelectedTranslation);
				m_oTranslationsLaterList.Remove(oSelectedTranslation);
				strTranslations = CollectionServices.CreateFormattedString(oSelectedTranslation.getRelevantTranslationsUptoSelectedLesson(), ",", false);

				foreach (TranslationBean oTranslationToCheck in m_oTranslationsLaterList) {
					if (CollectionServices.compareTranslation(e.Answers[0], oTranslationToCheck.getAllExistingTranslations())) {
						bCorrectResponse = true;
						m_oTranslationsLaterList.Remove(oTranslationToCheck);
						break;
					}
				}
			}
			else {
				// In the German direction the trimmed answer must equal the Latin word, ignoring
				// case.
				if (e.Answers[0].Trim().ToUpper().Equals(m_oVocable.getWord().ToUpper())) {
					bCorrectResponse = true;
				}
				strTranslations = m_oVocable.getWord();
			}

			// An answer given after a hint counts as wrong even when it matches, while
			// DisplayAnswer still gets the match result.
			if (!bCorrectResponse || m_bAnswerWithHelp) {
				m_iWrongTranslations++;
			}
			else {
				m_iCorrectTranslations++;
			}

			//Save current Mouse Position
			Point oCurrentMousePosition = Cursor.Position;
			//Move mouse away from answer button
			oCurrentMousePosition.X = oCurrentMousePosition.X + 1;
			Cursor.Position = oCurrentMousePosition;

			((TestingControl)this.EmbeddedGUIControl).DisplayAnswer(strTranslations, bCorrectResponse, DataContainer.Instance.User.Sound);
			// The result stays visible for 2 seconds before the next tick.
			m_oShowVocableTimer.Interval = 2000;

			// If more prompts remain for this vocable, it is shown again after the delay;
			// otherwise it is scored and the lesson moves on.
			if (m_iMaxCountOfVocable > m_iCurrentCountOfVocable) {
				m_iCurrentCountOfVocable++;
				m_oShowVocableTimer.Start();

			}
			else {
				ShowNextVocable();
			}
		}

		private void TestingForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e) {
			// Ends the lesson and opens the page named by the event instead of the default
			// analysis form.
			CloseLesson(e.BLRelClassname);
		}

		private void TestingForm_FLLessonShowHelpClick(object sender, System.EventArgs e) {
			if (DialogResult.Yes == MDMessageBox.Show(this, "Durch Anklicken der Hilfeschaltfläche erhältst du zusätzliche Hilfen. Die Lösung wird dann jedoch als falsch gewertet. Soll die Hilfe angezeigt werden?", "Hilfe anzeigen?",
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) {

				// Set only on Yes; DisplayCurrentVocable clears it for the next prompt.
				m_bAnswerWithHelp = true;
				((TestingControl)this.EmbeddedGUIControl).ShowHelp(true);
			}
			else {
				((TestingControl)this.EmbeddedGUIControl).ShowHelp(false);
			}
		}

		/// <summary>
		/// Always returns false; bCloseDlg tells whether the user agreed. bNoQuestion skips the
		/// confirmation, but CloseLesson may still ask about the memobox. Closing stores wrong
		/// vocables without opening the analysis page.
		/// </summary>
		public override bool ExternalContentClose(bool bCloseApplication, out bool bCloseDlg, bool bNoQuestion) {
			bCloseDlg = false;

			DialogResult eCloseResult;
			if (!bNoQuestion) {
				if (bCloseApplication) {
					eCloseResult = MDMessageBox.Show(this, "Willst du MemoduxPLUS wirklich beenden und somit die Übung vorzeitig abbrechen?", "Programmende?",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}
				else {
					eCloseResult = MDMessageBox.Show(this, "Willst du die Übung vorzeitig abbrechen und zur Startseite wechseln?", "Übung beenden?",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}
			}
			else {
				eCloseResult = DialogResult.Yes;
			}

			if (eCloseResult == DialogResult.No) {
				bCloseDlg = false;
				return false;
			}
			else {
				CloseLesson(false);
				bCloseDlg = true;
				return false;
			}
		}

		/// <returns> Help Context ID for this Part of Memodux</returns>
		public override String getHelpPage() {
			return "10";
		}

	}
}
