/*
 * Runs a review quiz over the user's memobox vocables, which are shuffled once when loaded. The
 * embedded control raises check, skip, help and navigate events, and their handlers update
 * per-translation and per-vocable counters. ShowNextVocable moves m_iCounter cyclically to the
 * next unanswered vocable, so a vocable that was skipped comes back later in the lesson. A handler
 * never shows a new question directly: one-shot timers later call GetNextVocable or
 * DisplayCurrentVocable, and the delay keeps the answer feedback visible. CloseLesson deletes the
 * fully correct vocables from the memobox and can open the results page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Flash.Memobox;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.GUI.Events;

using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.Memobox;

namespace Priderex.MemoduxPlus.BL.Memobox
{
    /// <summary>
    /// Represents the lesson testing form in Memobox
    /// </summary>
    public class MemoboxTestingForm : MemoboxLessons
    {
        /// <summary>
        /// Shuffled vocables for this lesson; m_iCounter indexes it one-based, and answered
        /// vocables are never removed from it.
        /// </summary>
        private IList m_oVocableList;
        /// <summary>
        /// One-based position of the current vocable in m_oVocableList; it wraps from the last
        /// position back to 1 in ShowNextVocable.
        /// </summary>
        private int m_iCounter = 1;
        /// <summary>
        /// Total number of questions, equal to the vocable count, used both as the loop bound and
        /// as the "of N" shown to the learner.
        /// </summary>
        private int m_iMaxQuestionCounter = 1;
        /// <summary>
        /// Set when the learner accepts help and reset by every DisplayCurrentVocable, so the
        /// penalty applies only to the translation being asked while help was shown.
        /// </summary>
        private bool m_bAnswerWithHelp;
        /// <summary>
        /// German translations of the current Latin vocable still to be asked; each checked answer
        /// removes one. It stays empty for German questions, and a skip sets it to null, so the
        /// timer tick moves to the next vocable.
        /// </summary>
        private List<TranslationBean> m_oTranslationsList;
        /// <summary>
        /// Further accepted translations of the current vocable, copied from
        /// getLaterTranslations(); a matching answer counts as correct and consumes the entry.
        /// </summary>
        private List<TranslationBean> m_oTranslationsLaterList;
        /// <summary>
        /// All junktur strings of every translation of the current vocable, passed to the control
        /// and used to decide whether help is offered.
        /// </summary>
        private List<String> m_oJunkturList;
        private VocableBean m_oVocable;
        private string m_strFormsCave;
        private string m_strGermanWordToDisplay;
        /// <summary>
        /// Text built from the first two foreign words, shown as help; m_strForeignWords2 holds the
        /// third and fourth.
        /// </summary>
        private string m_strForeignWords1;
        private string m_strForeignWords2;
        /// <summary>
        /// One-based number of the translation currently asked within the vocable; it is compared
        /// with m_iMaxCountOfVocable after each check.
        /// </summary>
        private int m_iCurrentCountOfVocable = 1;
        /// <summary>
        /// Number of answers the current vocable needs: its translation count in Latin direction,
        /// always 1 in German direction.
        /// </summary>
        private int m_iMaxCountOfVocable = 1;
        /// <summary>
        /// Vocable count at load time, used to report how many vocables remain in the memobox after
        /// the correct ones are deleted.
        /// </summary>
        private int m_iInitalMemoboxCount;
        /// <summary>
        /// Per-vocable totals for the results page; a vocable counts as correct only when every one
        /// of its translations was answered correctly without help.
        /// </summary>
        private int m_iCorrectAnswers;
        private int m_iWrongAnswers;
        /// <summary>
        /// Per-translation tallies for the current vocable only, reset to 0 in ShowNextVocable.
        /// </summary>
        private int m_iCorrectTranslations;
        private int m_iWrongTranslations;
        /// <summary>
        /// One-based positions of finished vocables; a vocable is added exactly once, when it is
        /// judged correct or wrong, and is then never asked again.
        /// </summary>
        private List<int> m_oAnsweredVocables;
        /// <summary>
        /// Vocables answered fully correctly, passed to deleteMemoboxData when the lesson closes.
        /// </summary>
        private IList m_oRightVocableList;
        /// <summary>
        /// Both timers are one-shot: each Tick handler stops its own timer first. The interval of
        /// m_oShowVocableTimer is set by the caller before it starts.
        /// </summary>
        private System.Windows.Forms.Timer m_oShowVocableTimer;
        private System.Windows.Forms.Timer m_oStartLessonTimer;

        #region UI-Declaration

        private System.ComponentModel.IContainer components;

        #endregion


        public MemoboxTestingForm()
            : base(new MemoboxTestingControl())
        {
            // The control events are hooked before anything else, so the control's clicks reach
            // this form from the first question on.
            InitializeComponent();

            ((MemoboxTestingControl)this.EmbeddedGUIControl).FLNavigateForwardClick += new MemoboxTestingControl.FLNavigateForwardClickEventHandler(MemoboxTestingForm_FLNavigateForwardClick);
            ((MemoboxTestingControl)this.EmbeddedGUIControl).FLCheckAnswerClick += new MemoboxTestingControl.FLCheckAnswerClickEventHandler(MemoboxTestingForm_FLCheckAnswerClick);
            ((MemoboxTestingControl)this.EmbeddedGUIControl).FLLessonShowHelpClick += new MemoboxTestingControl.FLLessonShowHelpClickEventHandler(MemoboxTestingForm_FLLessonShowHelpClick);
            ((MemoboxTestingControl)this.EmbeddedGUIControl).FLVocableSkipClick += new MemoboxTestingControl.FLVocableSkipClickEventHandler(MemoboxTestingForm_FLVocableSkipClick);

            MainFrame.Instance.EnableControls(false, true, false, false, false, true);

            this.m_oAnsweredVocables = new List<int>();

            // The loaded list must hold at least one vocable, because the first element is read a
            // few lines below.
            this.LoadVocables();

            this.m_iCounter = 1;
            // The question count is fixed here and never changes, even though skipped vocables are
            // asked again.
            this.m_iMaxQuestionCounter = this.m_oVocableList.Count;
            this.m_iCurrentCountOfVocable = 1;


            VocableBean oVocable = (VocableBean)this.m_oVocableList[this.m_iCounter - 1];
            this.m_iMaxCountOfVocable = oVocable.getTranslations().Count;

            this.m_oShowVocableTimer = new System.Windows.Forms.Timer();
            this.m_oShowVocableTimer.Interval = 500;
            this.m_oShowVocableTimer.Tick += new EventHandler(this.m_oShowVocableTimer_Tick);
            

            this.m_oRightVocableList = new System.Collections.ArrayList();

            this.m_oStartLessonTimer = new System.Windows.Forms.Timer();
            this.m_oStartLessonTimer.Interval = 500;
            this.m_oStartLessonTimer.Tick += new EventHandler(this.m_oStartLessonTimer_Tick);
            // The first question is not generated in the constructor; it comes from the first
            // tick, half a second later.
            this.m_oStartLessonTimer.Start();
        }

        private void m_oStartLessonTimer_Tick(object sender, EventArgs e)
        {
            this.m_oStartLessonTimer.Stop();
            this.GetNextVocable();
        }

        private void m_oShowVocableTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps this tick from firing again while the next question is being
            // prepared.
            this.m_oShowVocableTimer.Stop();
            // Translations still open mean the same Latin vocable is shown again for its next
            // translation. An empty or null list means the vocable is finished, so the lesson
            // moves to another one or ends.
            if (this.m_oTranslationsList != null && this.m_oTranslationsList.Count > 0)
            {
                this.DisplayCurrentVocable();
            }
            else
            {
                // m_oAnsweredVocables only grows in ShowNextVocable, so once it reaches the
                // question count every vocable has been judged and the results page opens.
                if (this.m_oAnsweredVocables.Count < this.m_iMaxQuestionCounter)
                {
                    this.GetNextVocable();
                }
                else
                {
                    this.CloseLesson();
                }
            }
        }

        /// <summary>
        /// Loads all vocables that should be trained
        /// </summary>
        private void LoadVocables()
        {
            // Loads the vocables of the current user's memobox and shuffles them, so the question
            // order differs on every run.
            this.m_oVocableList = MemoboxAccessAdapter.loadVocables(DataContainer.Instance.User);
            this.m_oVocableList = CollectionServices.RandomizeIList(m_oVocableList);
            this.m_iInitalMemoboxCount = m_oVocableList.Count;
        }

        private void GetNextVocable()
        {
            // Translation direction 1 asks a Latin word that needs its German translations; any
            // other value asks a German word that needs the Latin word.
            if (DataContainer.Instance.User.Translationdirection == 1)
            {
                   this.GenerateLatinQuestion();
            }
            else {
                this.GenerateGermanQuestion();
            }
            this.DisplayCurrentVocable();
        }

        private void DisplayCurrentVocable()
        {
            MemoboxTestingControl oMemoboxTestingControl =
(MemoboxTestingControl)EmbeddedGUIControl;
            // Hides help and clears the help flag for every display, including a repeat of the
            // same vocable for its next translation.
            oMemoboxTestingControl.ShowHelp(false);
            this.m_bAnswerWithHelp = false;
            if (DataContainer.Instance.User.Translationdirection == 1)
            {
                this.ShowLatinQuestion();
            }
            else {
                this.ShowGermanQuestion();
            }
        }

        /// <summary>
        /// Generates a lesson question (latin word, multiple german translations) from memobox vocables
        /// </summary>
        private void GenerateLatinQuestion()
        {
            // Copies the translations into a separate list so the answer checks can remove them
            // one by one without changing the vocable itself.
            this.m_oVocable = (VocableBean)this.m_oVocableList[this.m_iCounter - 1];
            this.m_oTranslationsList = new List<TranslationBean>();

            //Create TranslationList
            this.m_oJunkturList = new List<String>();
            foreach (TranslationBean oTranslation in this.m_oVocable.getTranslations())
            {
                this.m_oTranslationsList.Add(oTranslation);
                foreach (String junktur in oTranslation.getJunkturs())
                {
                    this.m_oJunkturList.Add(junktur);
                }
            }

            this.m_oTranslationsLaterList = new List<TranslationBean>();
            foreach (TranslationBean oTranslation in this.m_oVocable.getLaterTranslations())
            {
                this.m_oTranslationsLaterList.Add(oTranslation);
            }

            // The learner has to give one answer for each translation, so a vocable with three
            // translations is asked three times in a row.
            this.m_iMaxCountOfVocable = this.m_oTranslationsList.Count;

            this.m_strFormsCave = m_oVocable.getFormenCaveString(); 
            // The foreign words list needs at least four entries, because GetRange(0, 2) and
            // GetRange(2, 2) throw on a shorter list.
            List<String> oForeignWordsList = new List<String>(this.m_oVocable.getForeignWords());

            this.m_strForeignWords1 = CollectionServices.CreateFormattedString(oForeignWordsList.GetRange(0, 2).ToArray(), "",true);
            this.m_strForeignWords2 = CollectionServices.CreateFormattedString(oForeignWordsList.GetRange(2, 2).ToArray(), "",true);

            MemoboxTestingControl oMemoboxTestingControl = (MemoboxTestingControl)EmbeddedGUIControl;
            // Help is enabled only when there is something to show; see HasVocableHelp.
            oMemoboxTestingControl.EnableHelp(this.HasVocableHelp(oForeignWordsList, this.m_oJunkturList.ToArray()));

        }

        /// <summary>
        /// Generates a lesson question (german word, latin translation) from memobox vocables
        /// </summary>
        private void GenerateGermanQuestion()
        {
            this.m_oVocable = (VocableBean)this.m_oVocableList[this.m_iCounter - 1];
            this.m_oTranslationsList = new List<TranslationBean>();

            // Candidate German words to display. The loop below removes candidates that earlier
            // vocables in the list already use, so the shown word points more clearly to this
            // vocable.
            List<string> oRelevantTranslations = new List<string>();
            oRelevantTranslations.AddRange(this.m_oVocable.getRelevantTranslationsUptoSelectedLesson());
            
            int iQuestionIterator = 0;
            // The enumeration calls the getter again instead of looping over
            // oRelevantTranslations, so removing from the candidate list cannot disturb the loop.
            foreach (String oRelevantTranslation in this.m_oVocable.getRelevantTranslationsUptoSelectedLesson())
            {
                iQuestionIterator = 0;
                //check every vocable with a smaller index, 
                //whether the translation is used again
                while (iQuestionIterator < m_iMaxQuestionCounter)
                {

                    // Only vocables before the current position are compared; for the first
                    // vocable this breaks at once, so no candidate is removed.
                    if (iQuestionIterator == this.m_iCounter - 1)
                    {
                        break;
                    }
                    
                    foreach (String oComparedRelevantTranslation in ((VocableBean)this.m_oVocableList[iQuestionIterator]).getRelevantTranslationsUptoSelectedLesson())
                    {
                        // At least one candidate always remains. For example, with candidates Haus
                        // and Heim, where an earlier vocable also has haus, Haus is removed (the
                        // match ignores case). Heim then stays, because with a single candidate
                        // left the else branch ends the scan.
                        if (oRelevantTranslations.Count > 1)
                        {
                            //delete previous german question words from user selectable german words
                            if (oRelevantTranslation.ToUpper().Equals(oComparedRelevantTranslation.ToUpper()) && oRelevantTranslations.Count > 1)
                            {
                                oRelevantTranslations.Remove(oRelevantTranslation);
                                // Setting the iterator to the bound, followed by the increment
                                // below, ends the while loop for this candidate after its first
                                // match.
                                iQuestionIterator = m_iMaxQuestionCounter;
                                break;
                            }
                        }
                        else
                        {
                            iQuestionIterator = m_iMaxQuestionCounter;
                            break;
                        }
                    }

                    iQuestionIterator++;
                }
            }

            // One of the remaining candidates is picked at random to display.
            int iRandomTranslation = Randomizer.Instance.Next(oRelevantTranslations.Count);
            this.m_strGermanWordToDisplay = oRelevantTranslations[iRandomTranslation];
            // German questions show a dash instead of a forms string.
            this.m_strFormsCave = "-";

            //Create TranslationList
            this.m_oJunkturList = new List<String>();
            foreach (TranslationBean oTranslation in this.m_oVocable.getTranslations())
            {
                foreach (String junktur in oTranslation.getJunkturs())
                {
                    this.m_oJunkturList.Add(junktur);
                }
            }
            // A German question is always answered once, with the Latin word, and
            // m_oTranslationsList stays empty, so the next tick moves on to another vocable.
            this.m_iMaxCountOfVocable = 1;


            List<String> oForeignWordsList = new List<string>(this.m_oVocable.getForeignWords());
            this.m_strForeignWords1 = CollectionServices.CreateFormattedString(oForeignWordsList.GetRange(0, 2).ToArray(), "", true);
            this.m_strForeignWords2 = CollectionServices.CreateFormattedString(oForeignWordsList.GetRange(2, 2).ToArray(), "", true);

            MemoboxTestingControl oMemoboxTestingControl =
    (MemoboxTestingControl)EmbeddedGUIControl;
            oMemoboxTestingControl.EnableHelp(this.HasVocableHelp(oForeignWordsList, this.m_oJunkturList.ToArray()));
        }

        /// <summary>
        /// Shows the current latin lesson question (german translations) on the testing form
        /// </summary> 
        private void ShowLatinQuestion()
        {
            MemoboxTestingControl oMemoboxTestingControl =(MemoboxTestingControl)EmbeddedGUIControl;
            // Passes the question position as answered + 1 of the total, so repeated skipped
            // vocables do not raise the number shown, plus which translation of the vocable is
            // being asked.
            oMemoboxTestingControl.DisplayWord(this.m_oAnsweredVocables.Count + 1, this.m_iMaxQuestionCounter, this.m_iCurrentCountOfVocable, this.m_iMaxCountOfVocable,this.m_oVocable.getWord(), this.m_strFormsCave, this.m_strForeignWords1, this.m_strForeignWords2, this.m_oJunkturList.ToArray());

            //move the mouse a little bit, so that the user does not see
            //the cursor within a division of the flash-answers
            Point point = Cursor.Position;
            point.X -= 1;
            Cursor.Position = point;

            if (DataContainer.Instance.User.Talk)
            {
                // Plays the spoken vocable only when the user setting asks for it; the second
                // argument is true when the Articulation setting equals 1.
                SoundServices.PlayArticulation(this.m_oVocable, DataContainer.Instance.User.Articulation == 1);
            }
        }

        /// <summary>
        /// Shows the current german lesson question(latin translations) 
        /// on the testing form
        /// </summary>
        private void ShowGermanQuestion()
        {
            MemoboxTestingControl oMemoboxTestingControl =
(MemoboxTestingControl)EmbeddedGUIControl;
            // A German question always shows "1 of 1" as its translation position.
            oMemoboxTestingControl.DisplayWord(this.m_oAnsweredVocables.Count + 1, this.m_iMaxQuestionCounter, 
                1, 1, this.m_strGermanWordToDisplay, this.m_strFormsCave, 
                this.m_strForeignWords1, this.m_strForeignWords2, this.m_oJunkturList.ToArray());

            //move the mouse a little bit, so that the user does not see
            //the cursor within a division of the flash-answers
            Point point = Cursor.Position;
            point.X -= 1;
            Cursor.Position = point;

        }

        /// <summary>
        /// iff there are two or more translations that can be selected the help can be enabled
        /// </summary>
        /// <param name="oForeignWordsList"></param>
        /// <param name="aJunkturs"></param>
        /// <returns></returns>
        private bool HasVocableHelp(List<String> oForeignWordsList, string[] aJunkturs)
        {
            // Help exists if any foreign word is non-empty or the first junktur is non-empty;
            // later junkturs are not checked.
            foreach (string formWord in oForeignWordsList)
            {
                if (!formWord.Equals(""))
                {
                    return true;
                }
            }

            if (aJunkturs.Length > 0 && !aJunkturs[0].Equals(""))
            {
                return true;
            }

            return false;
        }

        private void ShowNextVocable()
        {
            // Any wrong translation makes the whole vocable wrong and finished. A vocable is
            // correct only when the correct count equals the number of translations asked so far.
            // Otherwise, for example after skipping the first translation without help (0 correct,
            // 1 asked), it stays unanswered and comes back later.
            if (this.m_iWrongTranslations > 0)
            {
                this.m_iWrongAnswers++;           
                this.m_oAnsweredVocables.Add(this.m_iCounter);

            }
            else if (this.m_iCorrectTranslations == this.m_iCurrentCountOfVocable)
            {
                this.m_iCorrectAnswers++;                
                this.m_oAnsweredVocables.Add(this.m_iCounter);    
                
                //add answered vocables into a list, in order to delete all wrong vocables within the memobox database at the end of the lesson
                this.m_oRightVocableList.Add((VocableBean)this.m_oVocableList[this.m_iCounter - 1]);
        
            }

            // Only loops while an unanswered vocable exists, so the do-while always stops. For
            // example, with 5 questions, m_iCounter at 5 and positions 1 and 2 answered, it wraps
            // to 1, then steps past 1 and 2 and stops at 3.
            if (this.m_oAnsweredVocables.Count < this.m_iMaxQuestionCounter)
            {
                do
                {
                    if (this.m_iCounter < this.m_iMaxQuestionCounter)
                    {
                        this.m_iCounter++;
                    }
                    else
                    {
                        this.m_iCounter = 1;
                    }
                }
                while (this.m_oAnsweredVocables.Contains(m_iCounter));

            }

            this.m_iCurrentCountOfVocable = 1;
            this.m_iCorrectTranslations = 0;
            this.m_iWrongTranslations = 0;
            this.m_bAnswerWithHelp = false;

            // The tick shows the next question after the interval the caller set: 1 ms after a
            // skip, 2000 ms after a checked answer.
            this.m_oShowVocableTimer.Start();
        }

        private void OpenAnalysisPage(string strAnalysisForm, int iCorrectAnswers, int iWrongAnswers, int iNotArranged, int iWrongVocableListCount)
        {
            // The results form is created by name through ObjectFactory with the four counts as
            // constructor arguments, and replaces this form in the main frame.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(strAnalysisForm, new object[] { iCorrectAnswers, iWrongAnswers, iNotArranged, iWrongVocableListCount }), false);
        }

        private void CloseLesson(string strAnalysisForm, bool bShowAnalysePage)
        {
            // Closing in the middle of a vocable counts as a wrong answer when an earlier
            // translation was already wrong or help was used. The vocable is not added to the
            // answered list, so it is also counted as not arranged.
            if ((this.m_iCurrentCountOfVocable > 1 && this.m_iWrongTranslations > 0) || this.m_bAnswerWithHelp)
            {
                this.m_iWrongAnswers++;
            }

            this.m_oShowVocableTimer.Stop();
            this.m_oStartLessonTimer.Stop();

            // Only fully correct vocables are removed from the memobox; wrong and unasked ones
            // stay for the next review.
            MemoboxAccessAdapter.deleteMemoboxData(this.m_oRightVocableList, DataContainer.Instance.User);

            if (bShowAnalysePage)
            {
                // Not arranged is the question total minus the finished vocables; for example 10 -
                // 1 - 7 + 1 gives 3. The last argument is the number of vocables left in the
                // memobox after the deletion.
                this.OpenAnalysisPage(strAnalysisForm, this.m_iCorrectAnswers, this.m_iWrongAnswers, this.m_iMaxQuestionCounter - 1 - this.m_oAnsweredVocables.Count + 1, this.m_iInitalMemoboxCount - this.m_oRightVocableList.Count);
            }
        }

        /// <summary>
        /// Overloads fill in defaults: the analysis page is shown and the memobox testing analysis
        /// form is used, unless a caller passes another form name or false.
        /// </summary>
        private void CloseLesson(string strAnalysisForm)
        {
            this.CloseLesson(strAnalysisForm, true);
        }

        private void CloseLesson(bool bShowAnalysePage)
        {
            this.CloseLesson("Memobox.MemoboxTestingAnalysisForm",bShowAnalysePage);
        }

        private void CloseLesson()
        {
            this.CloseLesson(true);
        }

        private void MemoboxTestingForm_FLVocableSkipClick(object sender, EventArgs e)
        {
            // Skipping counts as wrong only after help or after a wrong earlier translation of
            // this vocable. A plain skip leaves the vocable unanswered, so ShowNextVocable keeps
            // it for a later round.
            if ((this.m_iCurrentCountOfVocable > 1 && this.m_iWrongTranslations > 0) || this.m_bAnswerWithHelp)
            {
                this.m_iWrongTranslations++;
            }

            // Clearing the list makes the timer tick treat the vocable as finished even if
            // translations were still open.
            this.m_oTranslationsList = null;

            //move the mouse a little bit, so that the user does not see
            //the cursor within a division of the flash-answers
            Point point = Cursor.Position;
            point.X += 1;
            Cursor.Position = point;

            // A 1 ms interval moves to the next question almost at once, since there is no answer
            // feedback to show.
            this.m_oShowVocableTimer.Interval = 1;
            this.ShowNextVocable();
        }

        private void MemoboxTestingForm_FLCheckAnswerClick(object sender, FLCheckAnswerEventArgs e)
        {
            String strCorrectTranslation = null;
            bool bIsAnswerCorrect = false;
            if (DataContainer.Instance.User.Translationdirection == 1)
            {
                TranslationBean oCorrectTranslation = null;
                // Takes the first remaining translation whose known forms match the first answer
                // string; only e.Answers[0] is checked.
                foreach (TranslationBean oTranslation in this.m_oTranslationsList)
                {
                    bIsAnswerCorrect = CollectionServices.compareTranslation(e.Answers[0], oTranslation.getAllExistingTranslations());
                    if (bIsAnswerCorrect)
                    {
                        bIsAnswerCorrect = true;
                        oCorrectTranslation = oTranslation;
                        break;
                    }
                    else if (oCorrectTranslation != null)
                    {
                        break;
                    }
                }
                // When nothing matched, a random remaining translation is shown as the expected
                // answer and is used up just like a correct one, so each check removes exactly one
                // translation.
                if (oCorrectTranslation == null)
                {
                    oCorrectTranslation = this.m_oTranslationsList[Randomizer.Instance.Next(this.m_oTranslationsList.Count)];
                }

                this.m_oTranslationsList.Remove(oCorrectTranslation);
                // The consumed translation is also removed from the later list, so it cannot be
                // accepted a second time through that list.
                this.m_oTranslationsLaterList.Remove(oCorrectTranslation);

                // The feedback shows the relevant forms of the consumed translation for the
                // selected lesson, joined with commas.
                strCorrectTranslation = CollectionServices.CreateFormattedString(oCorrectTranslation.getRelevantTranslationsForSelectedLesson(), ",", false);

                // A wrong answer can still count as correct when it matches a later translation.
                // That later entry is then removed, but the feedback text still shows the consumed
                // translation.
                foreach (TranslationBean oLaterTranslation in this.m_oTranslationsLaterList)
                {
                    bool bIsLaterAnswerCorrect = CollectionServices.compareTranslation(e.Answers[0], oLaterTranslation.getAllExistingTranslations());
                    if (bIsLaterAnswerCorrect)
                    {
                        bIsAnswerCorrect = true;
                        this.m_oTranslationsLaterList.Remove(oLaterTranslation);
                        break;
                    }
                }
            }
            else
            {
                // The answer is trimmed and both sides are compared in upper case, so "  Amare"
                // matches "amare".
                if (e.Answers[0].Trim().ToUpper().Equals(this.m_oVocable.getWord().ToUpper()))
                {
                    bIsAnswerCorrect = true;
                }
                strCorrectTranslation = this.m_oVocable.getWord();

            }

            // Help turns even a correct answer into a wrong translation, while the control still
            // receives bIsAnswerCorrect for its feedback.
            if (bIsAnswerCorrect == false || this.m_bAnswerWithHelp == true)
            {
                this.m_iWrongTranslations++;
            }
            else
            {

                this.m_iCorrectTranslations++;
            }

            Point point = Cursor.Position;
            point.X += 1;
            Cursor.Position = point;
            MemoboxTestingControl oMemoboxTestingControl =
(MemoboxTestingControl)EmbeddedGUIControl;
            oMemoboxTestingControl.DisplayAnswer(strCorrectTranslation, bIsAnswerCorrect, DataContainer.Instance.User.Sound);
            // Two seconds keep the feedback visible before the timer tick shows the next question.
            this.m_oShowVocableTimer.Interval = 2000;
            // While the vocable has untranslated entries, the timer tick shows it again because
            // m_oTranslationsList is still non-empty; after the last one the vocable is judged in
            // ShowNextVocable.
            if (this.m_iMaxCountOfVocable > this.m_iCurrentCountOfVocable)
            {
                this.m_iCurrentCountOfVocable++;
                this.m_oShowVocableTimer.Start();
            }
            else
            {
                this.ShowNextVocable();
            }
        }

        private void MemoboxTestingForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
        {
            // The control supplies the class name of the page to open next, and the results are
            // shown on that page.
            this.CloseLesson(e.BLRelClassname);
        }

        private void MemoboxTestingForm_FLLessonShowHelpClick(object sender, EventArgs e)
        {
            MemoboxTestingControl oMemoboxTestingControl =
(MemoboxTestingControl)EmbeddedGUIControl;
            if (DialogResult.Yes == MDMessageBox.Show(this, "Durch Anklicken der Hilfeschaltfläche erhältst du zusätzliche Hilfen." +
                                            " Die Lösung wird dann jedoch als falsch gewertet. Soll die Hilfe angezeigt werden?",
                                            "Hilfe anzeigen?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
              
                // The flag is set only when the learner confirms the warning that the solution
                // will count as wrong.
                this.m_bAnswerWithHelp = true;
                oMemoboxTestingControl.ShowHelp(true);
            }
            else
            {
                oMemoboxTestingControl.ShowHelp(false);
            }
        }

        public override bool ExternalContentClose(bool bCloseApplication, out bool bCloseDlg, bool bNoQuestion)
        {
            bCloseDlg = false;                
            
            DialogResult result;
            // The confirmation is skipped when bNoQuestion is set, and its wording depends on
            // whether the whole application or only the exercise is being closed.
            if(!bNoQuestion)
            {
                if (bCloseApplication)
                {
                    result = MDMessageBox.Show(this, "Willst du MemoduxPLUS wirklich beenden und somit" +
                                            " die Übung vorzeitig abbrechen?"
                                            , "Programmende?", MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);
                }
                else
                {
                    result = MDMessageBox.Show(this, "Willst du die Übung vorzeitig abbrechen" +
                                            " und zur Startseite wechseln?"
                                            , "Übung beenden?", MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);
                }
            }
            else
            {
                result = DialogResult.Yes;
            }
            
            if (result == DialogResult.No)
            {
                bCloseDlg = false;
                return false;
            }
            else
            {
                // On confirmation the lesson is closed without the analysis page, which still
                // deletes the correct vocables, and bCloseDlg reports true. The method returns
                // false in both branches.
                this.CloseLesson(false);
                bCloseDlg = true;
                return false;
            }
        }

        public override string getHelpPage()
        {
            return "33";
        }

        #region UI code and components


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when managed disposal is requested and it was created by
            // InitializeComponent.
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
            this.Text = "MemoboxTestingForm";
        }        
        #endregion

        #endregion
    }
}
