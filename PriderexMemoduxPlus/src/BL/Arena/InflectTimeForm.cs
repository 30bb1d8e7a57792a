/*
 * Runs a timed inflection exercise. Flection vocables for the last selected lection and the chosen
 * word class are loaded and shuffled, and one folder, a table of inflected forms, is shown at a
 * time. Each cell the user enters is checked against the stored flection value; a folder counts as
 * right once all of its learnable cells are correct, and the next question then follows after a
 * two-second timer. A one-second timer counts down SelectedTime × SelectedCount seconds and raises
 * TimeOut at zero, which ends the lesson. Forms skipped with "next" stay unanswered and are
 * revisited in a cycle until SelectedCount forms are counted or none remain. Closing saves a
 * highscore, trims the list to ten, and shows the analysis page.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.Arena;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Arena;
using Priderex.MemoduxPlus.Tools;

#endregion

namespace Priderex.MemoduxPlus.BL.Arena
{
    public class InflectTimeForm : ArenaLessons
    {
        #region logger

        private static Logger logger = Logger.getLogger(typeof(InflectTimeForm));

        #endregion

        #region Private Vars

        private IContainer components;
        /// <summary>
        /// 1-based number of the current form. Form n is stored at index n − 1 of m_oFFToLearnList
        /// and m_oFVToLearnList.
        /// </summary>
        private int m_iCurrentFormCount = 1;
        private InflectSliderParameterContainer m_oInflectSliderParameterContainer;
        /// <summary>
        /// Remaining shuffled vocables that have not yet supplied a folder; each vocable is removed
        /// here after its first use.
        /// </summary>
        private List<ArenaFlectionVocable> m_oFLVocableList;
        /// <summary>
        /// Twelve cells of the current folder in row-major order (row 1 column 1, row 1 column 2,
        /// row 2 column 1, …). A null entry stands for an empty cell.
        /// </summary>
        private List<ArenaFlectionElement> m_oRowElementList;
        /// <summary>
        /// Parallel to m_oFFToLearnList: the vocable and folder of every form generated so far, in
        /// generation order.
        /// </summary>
        private List<ArenaFlectionVocable> m_oFVToLearnList;
        private List<ArenaFlectionFolder> m_oFFToLearnList;
        /// <summary>
        /// Parallel buffers: entry i is a used vocable, and m_oFFPuffer[i] holds its folders that
        /// were not yet asked. Pairs are removed together once the folder list is empty.
        /// </summary>
        private List<ArenaFlectionVocable> m_oFVPuffer;
        private List<List<ArenaFlectionFolder>> m_oFFPuffer;
        /// <summary>
        /// Form numbers already counted as right or wrong; these are skipped when forms are
        /// revisited.
        /// </summary>
        private List<int> m_oAnsweredForms;
        private int m_iGeneratedFormCount;
        private ArenaFlectionVocable m_oCurrentVocable;
        private ArenaFlectionPage m_oCurrentPage;
        private ArenaFlectionFolder m_oCurrentFolder;
        private int m_iCorrectAnswers;
        private int m_iWrongAnswers;
        private int m_iElapsedSecounds;
        private int m_iTotalTimeSecounds;
        /// <summary>
        /// Delay in milliseconds between completing a folder correctly and showing the next
        /// question.
        /// </summary>
        private int m_iRightTimerInterval = 2000;
        private int m_iMaxAnswerCount;
        /// <summary>
        /// Cell keys built as row digit followed by column digit, for example "32", for the cells
        /// currently right or wrong.
        /// </summary>
        private List<string> m_strCorrectAnswers;
        private List<string> m_strWrongAnswers;
        /// <summary>
        /// The last entry per cell (6 rows × 2 columns), uppercased, so that resubmitting the same
        /// text is ignored.
        /// </summary>
        private string[,] m_aAnswersForCurrentVocable;
        /// <summary>
        /// Set when no new folder can be found but unanswered generated forms remain; the next
        /// generation then wraps to form 1 to revisit them.
        /// </summary>
        private bool m_bNoMoreForms;
        private Timer m_oSetElapsedTimeTimer;
        private Timer m_oGenerateNewQuestionTimer;
        /// <summary>
        /// Set when the user advances with "next". If the new-question tick runs while it is set,
        /// the tick only stops the timer and clears the flag, so the form is not advanced a second
        /// time.
        /// </summary>
        private bool bStopTimerManual = false;
        #endregion

        #region Public Events

        public delegate void TimeOutEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised by the elapsed-time tick when the remaining time reaches exactly zero; the
        /// constructor subscribes this form's own handler.
        /// </summary>
        public event TimeOutEventHandler TimeOut;

        #endregion

        #region Constructor / Overrides

        public InflectTimeForm(InflectSliderParameterContainer InflectSliderParameterContainer)
            : base(new InflectTimeControl())
        {
            InitializeComponent();
            m_oInflectSliderParameterContainer = InflectSliderParameterContainer;
            ((InflectTimeControl) EmbeddedGUIControl).FLCheckAnswerClick +=
                new InflectTimeControl.FLCheckAnswerClickEventHandler(InflectTimeForm_FLCheckAnswerClick);
            ((InflectTimeControl) EmbeddedGUIControl).FLNavigateForwardClick +=
                new InflectTimeControl.
                    FLNavigateForwardClickEventHandler(InflectTimeForm_FLNavigateForwardClick);
            ((InflectTimeControl) EmbeddedGUIControl).FLLessonNextClick +=
                new InflectTimeControl.FLLessonNextClickEventHandler(InflectTimeForm_FLLessonNextClick);
            ((InflectTimeControl) EmbeddedGUIControl).FLShowResultClick +=
                new InflectTimeControl.FLShowResultClickEventHandler(InflectTimeForm_FLShowResultClick);

            // Vocables come from the last selected lection only, filtered by the word class chosen
            // on the slider page.
            m_oFLVocableList =
                ArenaLoader.loadVocablesForInflectTime(
                    DataContainer.Instance.SelectedLectionnumbers[
                        DataContainer.Instance.SelectedLectionnumbers.Count - 1],
                    DataContainer.Instance.User.getSeriesCode(), m_oInflectSliderParameterContainer.SelectedWordclass);
            m_oFLVocableList = CollectionServices.RandomizeList(m_oFLVocableList);
            m_oFFToLearnList = new List<ArenaFlectionFolder>();
            m_oFVToLearnList = new List<ArenaFlectionVocable>();
            m_oFVPuffer = new List<ArenaFlectionVocable>();
            m_oFFPuffer = new List<List<ArenaFlectionFolder>>();
            m_oAnsweredForms = new List<int>();

            m_oGenerateNewQuestionTimer = new Timer();
            m_oGenerateNewQuestionTimer.Tick +=
                new EventHandler(m_oGenerateNewQuestionTimer_Tick);
            m_oSetElapsedTimeTimer = new Timer();
            m_oSetElapsedTimeTimer.Interval = 1000;
            m_oSetElapsedTimeTimer.Tick +=
                new EventHandler(m_oSetElapsedTimeTimer_Tick);

            TimeOut += new TimeOutEventHandler(InflectTimeForm_TimeOut);

            // Total time is per-form time multiplied by the form count. For example, 60 s × 10
            // forms gives 600 s.
            m_iTotalTimeSecounds = m_oInflectSliderParameterContainer.SelectedTime *
                                   m_oInflectSliderParameterContainer.SelectedCount;

            MainFrame.Instance.EnableControls(false, true, false, false, false, true);
            // The first question is shown before the countdown starts, so loading time is not
            // counted.
            GenerateGrammarQuestion();
            m_oSetElapsedTimeTimer.Start();

            MainFrame.SetCursor(Cursors.Default);
        }

        void m_oSetElapsedTimeTimer_Tick(object sender, EventArgs e)
        {
            // Each tick adds one second and refreshes the display. With 600 s total, TimeOut fires
            // on tick 600; the == test makes it fire once.
            m_iElapsedSecounds++;

            ((InflectTimeControl) EmbeddedGUIControl).SetRemainingTime(m_iTotalTimeSecounds,
                                                                        m_iTotalTimeSecounds - m_iElapsedSecounds);
            if ((m_iTotalTimeSecounds - m_iElapsedSecounds) == 0)
                if (TimeOut != null)
                    TimeOut.Invoke(this, new EventArgs());
        }

        private void m_oGenerateNewQuestionTimer_Tick(object sender, EventArgs e)
        {
        	// Advances to the next form number after the delay that follows a correct folder,
        	// unless a manual "next" has already done so.
        	if (!bStopTimerManual)
            {
                m_oGenerateNewQuestionTimer.Stop();
                m_iCurrentFormCount++;
                GenerateGrammarQuestion();
            }
            else
            {
                m_oGenerateNewQuestionTimer.Stop();
                bStopTimerManual = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Code generated by the Windows Form Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "InflectTimeForm";
        }

        #endregion

        #region TimeOut Handling

        private void InflectTimeForm_TimeOut(object sender, EventArgs e)
        {
            // Both timers stop before the modal message box, so no countdown or question change
            // happens while it is open. The lesson then closes with the analysis page.
            m_oSetElapsedTimeTimer.Stop();
            m_oGenerateNewQuestionTimer.Stop();
            MDMessageBox.Show(this, "Die Zeit ist abgelaufen.", "Die Zeit ist abgelaufen.", MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
            CloseLesson();
        }

        #endregion

        #region Vocable and Form selection

        /// <summary>
        /// Appends a new form to the learn lists and returns its zero-based index, or -1 when no
        /// folder was found. A fresh vocable is preferred: its pages are flattened into one folder
        /// list, one folder is picked with getWeightedElement, and the rest are buffered for later.
        /// Only when no fresh vocables are left is a random folder taken from a random buffer
        /// entry. A fresh vocable without folders is still removed and yields -1, with
        /// oCurrentVocable set and no folder.
        /// </summary>
        private int GenerateNextUsedFlectionFolder(out ArenaFlectionVocable oCurrentVocable,
                                                   out ArenaFlectionPage oCurrentPage,
                                                   out ArenaFlectionFolder oCurrentFolder)
        {
            oCurrentVocable = null;
            oCurrentPage = null;
            oCurrentFolder = null;
            if (m_oFLVocableList.Count > 0)
            {
                int iRandomVocPos = Randomizer.Instance.Next(m_oFLVocableList.Count);
                oCurrentVocable = m_oFLVocableList[iRandomVocPos];
                List<ArenaFlectionPage> pageList = oCurrentVocable.getPages();

                List<ArenaFlectionFolder> oFolderToLearnList = new List<ArenaFlectionFolder>();
                foreach (ArenaFlectionPage page in pageList)
                {
                    foreach (ArenaFlectionFolder folder in page.Folders)
                        oFolderToLearnList.Add(folder);
                }

                if (oFolderToLearnList.Count != 0)
                {
                    oCurrentFolder = CollectionServices.getWeightedElement(oFolderToLearnList);
                    
                    m_oFFToLearnList.Add(oCurrentFolder);
                    m_oFVToLearnList.Add(oCurrentVocable);

                    oFolderToLearnList.Remove(oCurrentFolder);

                    if (oFolderToLearnList.Count > 0)
                    {
                        m_oFFPuffer.Add(oFolderToLearnList);
                        m_oFVPuffer.Add(oCurrentVocable);
                    }
                }

                // The vocable is consumed whether or not it had folders, so the retry loop in
                // GenerateGrammarQuestion always makes progress.
                m_oFLVocableList.RemoveAt(iRandomVocPos);
            }
            else if (m_oFVPuffer.Count > 0)
            {
                int iRandomVocPos = Randomizer.Instance.Next(m_oFVPuffer.Count);
                oCurrentVocable = m_oFVPuffer[iRandomVocPos];
                List<ArenaFlectionFolder> oFLList = m_oFFPuffer[iRandomVocPos];
                int iCurrentFolder = Randomizer.Instance.Next(oFLList.Count);
                oCurrentFolder = oFLList[iCurrentFolder];
                m_oFFToLearnList.Add(oCurrentFolder);
                m_oFVToLearnList.Add(oCurrentVocable);

                oFLList.Remove(oCurrentFolder);

                // Once a buffered vocable has no folders left, both parallel entries are dropped
                // so the two buffers keep the same indices.
                if (oFLList.Count == 0)
                {
                    m_oFVPuffer.Remove(oCurrentVocable);
                    m_oFFPuffer.Remove(oFLList);
                }
            }
            if (oCurrentFolder != null)
            {
                oCurrentPage = oCurrentFolder.Page;
                // The returned index is Count − 1, so the new form's number is the return value +
                // 1.
                return m_oFFToLearnList.Count - 1;
            }
            return -1;
        }

        /// <summary>
        /// Chooses the folder for m_iCurrentFormCount and shows it, or ends the lesson. Form
        /// numbers up to m_iGeneratedFormCount reuse existing forms, skipping answered ones; a
        /// higher number generates a new form. If nothing can be shown, the method first retries
        /// once with m_bNoMoreForms set so that unanswered forms are revisited, and otherwise
        /// closes the lesson.
        /// </summary>
        private void GenerateGrammarQuestion()
        {
            m_strCorrectAnswers = new List<string>();
            m_strWrongAnswers = new List<string>();

            // Wraps back to form 1 after the last form slot or after a revisit has been requested.
            if ((m_iCurrentFormCount > m_oInflectSliderParameterContainer.SelectedCount) || (m_bNoMoreForms))
                m_iCurrentFormCount = 1;

            m_oCurrentFolder = null;
            // Nothing is selected once SelectedCount forms are counted, which leads to CloseLesson
            // below.
            if (m_oAnsweredForms.Count < m_oInflectSliderParameterContainer.SelectedCount)
                if (m_oFLVocableList.Count > 0 || m_oFVPuffer.Count > 0 || m_oFFToLearnList.Count>0)
                {
                    // es gibt noch Formen zu lernen
                    m_bNoMoreForms = false;

                    // ist es eine schon existierende Form
                    if (m_iCurrentFormCount <= m_iGeneratedFormCount)
                    {
                        // Cycles past answered forms. For example, with 3 generated forms,
                        // answered {1, 3} and a current value of 3, the count goes 3 → 4 → wraps
                        // to 1 → 2, and form 2 is shown.
                        while (m_oAnsweredForms.Contains(m_iCurrentFormCount))
                        {
                            m_iCurrentFormCount++;
                            if (m_iCurrentFormCount > m_iGeneratedFormCount)
                                m_iCurrentFormCount = 1;
                        }
                        m_oCurrentFolder =
                            m_oFFToLearnList[m_iCurrentFormCount - 1];
                        m_oCurrentVocable = m_oFVToLearnList[m_iCurrentFormCount - 1];
                        m_oCurrentPage = m_oCurrentFolder.Page;

                    }
                    else
                    {
                        int position = -1;
                        // Keeps drawing until a folder is found or both sources are empty. Every
                        // success raises the generated count that form numbers are compared
                        // against.
                        while (position == -1 && (m_oFLVocableList.Count > 0 || m_oFVPuffer.Count > 0))
                        {
                            position = GenerateNextUsedFlectionFolder(out m_oCurrentVocable,
                                                                       out m_oCurrentPage,
                                                                       out m_oCurrentFolder);
                            if (position != -1)
                                m_iGeneratedFormCount++;
                            else
                                logger.Warning("Zu der Form '" + m_oCurrentVocable.getForm() +
                                               "' gibt es keine Page", "GenerateGrammarQuestion");
                        }
                    }
                }

            if (m_oCurrentFolder != null)
            {
                ShowQuestion();
            }
            else
            {
                // When no folder was found but some generated forms are unanswered, the method
                // sets the flag and recurses once to revisit them. If everything generated has
                // been answered, or the revisit also failed, the lesson closes.
                if (!m_bNoMoreForms)
                    if (m_oAnsweredForms.Count < m_oFFToLearnList.Count)
                    {
                        m_bNoMoreForms = true;
                        GenerateGrammarQuestion();
                    }
                    else
                        CloseLesson();
                else
                {
                    CloseLesson();
                }
            }
        }

        private void ShowQuestion()
        {
            ((InflectTimeControl) EmbeddedGUIControl).
                DisplayQuestion(m_oInflectSliderParameterContainer.LessonTitle,
                                m_oInflectSliderParameterContainer.SelectedWordclass,
                                m_oAnsweredForms.Count + 1,
                                m_oInflectSliderParameterContainer.SelectedCount,
                                m_oCurrentFolder.getHeadLine(),
                                m_oCurrentVocable.getVocable(), GetFormString(m_oCurrentVocable),
                                CreateArrayForTable());
        }

        /// <summary>
        /// Builds the header line for the vocable. For example, vocable "rosa" with form string
        /// "-ae, f, " becomes "rosa, -ae, f, ", then "rosa, -ae, f," after Trim, and "rosa, -ae, f"
        /// after TrimEnd.
        /// </summary>
        private string GetFormString(ArenaFlectionVocable oVocable)
        {
            string strVocable = oVocable.getVocable();
            string strForm = oVocable.getFormString();
            // if the "vocable" is not contained in form, then prepend it.
            if (!strForm.StartsWith(strVocable))
                strForm = strVocable + ", " + strForm;

            // Beginning and ending space is wrong!
            strForm = strForm.Trim();

            // Sometimes, there are endings like ", "
            strForm = strForm.TrimEnd(',');
            strForm = strForm.Trim();
            return strForm;
        }

        /// <summary>
        /// Flattens the folder column by column, so the list holds all of column 0 before column 1.
        /// CreateColumnArray relies on this order.
        /// </summary>
        private string[][] CreateArrayForTable()
        {
            List<ArenaFlectionElement> oFlectionElementList = new List<ArenaFlectionElement>();
            // prepare the View for the Grammar exercise
            int iColumns = m_oCurrentFolder.Columns;
            for (int iColumn = 0; iColumn < iColumns; iColumn++)
            {
                List<ArenaFlectionElement> columnOfElements = m_oCurrentFolder.getColumn(iColumn);

                foreach (ArenaFlectionElement oElement in columnOfElements)
                {
                    oFlectionElementList.Add(oElement);
                }
            }
            return CreateColumnArray(oFlectionElementList);
        }


        /// <summary>
        /// Interleaves the column-major list into row-major pairs: indices 0–5 form the first
        /// column and 6–11 the second. At least 6 elements are needed; more than 6 requires 12.
        /// Cell (row r, column c), both 1-based, ends up at (r − 1) × 2 + (c − 1). For example,
        /// element 8 (column 2, row 3) lands at position 5.
        /// </summary>
        private string[][] CreateColumnArray(List<ArenaFlectionElement> oFlectionElementList)
        {
            // prepare the View for the Grammar exercise
            m_oRowElementList = new List<ArenaFlectionElement>();
            m_oRowElementList.Add(oFlectionElementList[0]);
            m_oRowElementList.Add(oFlectionElementList.Count > 6 ? oFlectionElementList[6] : null);
            m_oRowElementList.Add(oFlectionElementList[1]);
            m_oRowElementList.Add(oFlectionElementList.Count > 6 ? oFlectionElementList[7] : null);
            m_oRowElementList.Add(oFlectionElementList[2]);
            m_oRowElementList.Add(oFlectionElementList.Count > 6 ? oFlectionElementList[8] : null);
            m_oRowElementList.Add(oFlectionElementList[3]);
            m_oRowElementList.Add(oFlectionElementList.Count > 6 ? oFlectionElementList[9] : null);
            m_oRowElementList.Add(oFlectionElementList[4]);
            m_oRowElementList.Add(oFlectionElementList.Count > 6 ? oFlectionElementList[10] : null);
            m_oRowElementList.Add(oFlectionElementList[5]);
            m_oRowElementList.Add(oFlectionElementList.Count > 6 ? oFlectionElementList[11] : null);


            // Stored answers start as "", so submitting an empty cell before anything was typed
            // counts as unchanged and is ignored.
            m_aAnswersForCurrentVocable = new string[6, 2];
            for (int i = 0; i < 6; i++)
            {
                m_aAnswersForCurrentVocable[i, 0] = "";
                m_aAnswersForCurrentVocable[i, 1] = "";
            }

            // Each of the 12 entries is [flection name, "True"/"False"]. "True" marks a cell the
            // user must fill, and m_iMaxAnswerCount counts these cells as the target for
            // completing the folder.
            string[][] aColumns = new string[12][];

            // number of flections, which have to be answered, 
            // need to be counted in the folder
            m_iMaxAnswerCount = 0;
            for (int i = 0; i < m_oRowElementList.Count; i++)
            {
                string[] aColumnEntries = new string[2];
                if (m_oRowElementList[i] != null && m_oRowElementList[i].IsExisting)
                {
                    if (m_oRowElementList[i].IsLearnFlection)
                    {
                        aColumnEntries[0] = m_oRowElementList[i].FlectionName;
                        aColumnEntries[1] = "True";
                        m_iMaxAnswerCount++;
                    }
                    else
                    {
                        aColumnEntries[0] = m_oRowElementList[i].FlectionName;
                        aColumnEntries[1] = "False";
                    }
                }
                else
                {
                    aColumnEntries[0] = "";
                    aColumnEntries[1] = "False";// empty cells are not answerable
                }
                aColumns[i] = aColumnEntries;
            }

            return aColumns;
        }

        /// <summary>
        /// Regroups the 12 row-major cells into 6 rows of two flection values, with "" for null
        /// cells, and sends them to the control.
        /// </summary>
        private void DisplayCorrectAnswers()
        {
            // prepare the View for the Grammar exercise
            string[][] aColumns = new string[6][];
            int iColumnsCount = 2;
            for (int i = 0; i < aColumns.Length; i++)
            {
                string[] aColumnEntries = new string[iColumnsCount];
                for (int j = 0; j < iColumnsCount; j++)
                {
                    aColumnEntries[j] = m_oRowElementList[i * iColumnsCount + j] != null
                                            ? m_oRowElementList[i * iColumnsCount + j].FlectionValue
                                            : "";
                }
                aColumns[i] = aColumnEntries;
            }
            ((InflectTimeControl) EmbeddedGUIControl).DisplayAnswers(aColumns);
        }

        /// <summary>
        /// Always stops both timers. Only when bShowAnalysePage is true does it save a highscore
        /// for this run, delete stored entries ranked below tenth, and open the analysis form named
        /// by strAnalysisForm. The highscore form, wrapping the analysis, is shown instead when the
        /// new entry is still in the trimmed list, as judged by HighscoreBean equality.
        /// </summary>
        private void CloseLesson(string strAnalysisForm, bool bShowAnalysePage)
        {
            m_oSetElapsedTimeTimer.Stop();
            m_oGenerateNewQuestionTimer.Stop();
            if (bShowAnalysePage)
            {
                UserBean oUserBean = DataContainer.Instance.User;

                string strLectionNumbers = "";
                List<int> lectionsNumberList = DataContainer.Instance.SelectedLectionnumbers;
                // Joins the selected lection numbers with ", ". For example, [3, 5, 7] gives "3,
                // 5, 7".
                if (lectionsNumberList.Count == 1)
                    strLectionNumbers = lectionsNumberList[0].ToString();
                else
                {
                    strLectionNumbers = lectionsNumberList[0].ToString();
                    for (int i = 1; i < lectionsNumberList.Count; i++)
                        strLectionNumbers += ", " + lectionsNumberList[i];
                }

                // Forms neither counted right nor wrong. For example, 10 forms with 6 right and 2
                // wrong give 2.
                int iNoValue = m_oInflectSliderParameterContainer.SelectedCount - m_iCorrectAnswers - m_iWrongAnswers;
                HighscoreBean oCurrentHighscoreBean = new HighscoreBean(oUserBean.getUserName(),
                                                                        strLectionNumbers,
                                                                        HighscoreBean.ExcerciseType.DECLINEINTIME_EXERCISE,
                                                                        DateTime.Now, m_iCorrectAnswers,
                                                                        m_iWrongAnswers,
                                                                        iNoValue, m_iElapsedSecounds);
                oCurrentHighscoreBean.save();

                List<HighscoreBean> oHighscoreList =
                    ArenaLoader.loadHighscore(HighscoreBean.ExcerciseType.DECLINEINTIME_EXERCISE);
                // The order depends on HighscoreBean's comparison. Index 10 onward is outside the
                // top ten and is deleted from storage as well as from the list.
                oHighscoreList.Sort();

                // delete entries beyond the top ten
                while (oHighscoreList.Count > 10)
                {
                    (oHighscoreList[10]).delete();
                    oHighscoreList.RemoveAt(10);
                }

                // The analysis form receives the total and elapsed time formatted by
                // ConvertSecToMMSS.
                ContentForm oAnalysis = ObjectFactory.GetObject(strAnalysisForm,
                                                                m_iCorrectAnswers,
                                                                m_iWrongAnswers,
                                                                iNoValue,
                                                                Formatter.ConvertSecToMMSS(m_iTotalTimeSecounds),
                                                                Formatter.ConvertSecToMMSS(m_iElapsedSecounds),
                                                                m_oInflectSliderParameterContainer.LessonTitle);

                if (oHighscoreList.Contains(oCurrentHighscoreBean))
                {
                    MainFrame.Instance.SetLayout(
                        ObjectFactory.GetObject("Arena.HighscoreForm",
                                                HighscoreBean.ExcerciseType.DECLINEINTIME_EXERCISE, oAnalysis),
                        false);
                }
                else
                    MainFrame.Instance.SetLayout(oAnalysis, false);
            }
        }


        /// <summary>
        /// Closes with the given analysis form and always shows it.
        /// </summary>
        private void CloseLesson(string strAnalysisForm)
        {
            CloseLesson(strAnalysisForm, true);
        }

        /// <summary>
        /// Uses the timed analysis form by default.
        /// </summary>
        private void CloseLesson(bool bShowAnalysePage)
        {
            CloseLesson("Arena.ArenaAnalysisWithTimeForm", bShowAnalysePage);
        }

        private void CloseLesson()
        {
            CloseLesson(true);
        }

        #endregion

        #region FL_Events

        /// <summary>
        /// Leaving via forward navigation still saves the highscore and opens the analysis form
        /// named by the event.
        /// </summary>
        private void InflectTimeForm_FLNavigateForwardClick(object oEventArgs, FLNavigateForwardClickEventArgs e)
        {
            CloseLesson(e.BLRelClassname);
        }

        private void InflectTimeForm_FLCheckAnswerClick(object oEventArgs, FLCheckAnswerEventArgs e)
        {
            // e.Answers holds the 1-based row (1–6), the 1-based column (1–2) and the entered
            // text. The text is trimmed and uppercased before comparison, so case and surrounding
            // spaces do not matter.
            int iRow = Convert.ToInt32(e.Answers[0]);
            int iColumn = Convert.ToInt32(e.Answers[1]);
            string strAnswerTmp = (e.Answers[2]).Trim().ToUpper();
            int iAnswerPosition = (iRow - 1) * 2 + (iColumn - 1);

            // Re-entering the same text for a cell changes nothing, so it cannot add or remove a
            // key twice.
            if (!(m_aAnswersForCurrentVocable[iRow - 1, iColumn - 1].Equals(strAnswerTmp)))
            {
                // A correct cell moves its key from the wrong list to the correct list. An empty
                // entry clears the cell from both lists. Any other text makes the key wrong
                // exactly once, because it is removed before it is added.
                if (strAnswerTmp.Equals(m_oRowElementList[iAnswerPosition].FlectionValue.ToUpper()))
                {
                    ((InflectTimeControl) EmbeddedGUIControl).DisplayAnswerState(iRow, iColumn,
                                                                                 InflectTimeControl.AnswerState.RIGHT,
                                                                                 DataContainer.Instance.User.Sound);
                    m_strCorrectAnswers.Add(iRow.ToString() + iColumn.ToString());
                    m_strWrongAnswers.Remove(iRow.ToString() + iColumn.ToString());
                }
                else if (strAnswerTmp.Equals(""))
                {
                    ((InflectTimeControl) EmbeddedGUIControl).DisplayAnswerState(iRow, iColumn,
                                                                                 InflectTimeControl.AnswerState.NONE,
                                                                                 DataContainer.Instance.User.Sound);
                    m_strCorrectAnswers.Remove(iRow.ToString() + iColumn.ToString());
                    m_strWrongAnswers.Remove(iRow.ToString() + iColumn.ToString());
                }
                else
                {
                    ((InflectTimeControl) EmbeddedGUIControl).DisplayAnswerState(iRow, iColumn,
                                                                                 InflectTimeControl.AnswerState.WRONG,
                                                                                 DataContainer.Instance.User.Sound);
                    m_strCorrectAnswers.Remove(iRow.ToString() + iColumn.ToString());
                    m_strWrongAnswers.Remove(iRow.ToString() + iColumn.ToString());
                    m_strWrongAnswers.Add(iRow.ToString() + iColumn.ToString());
                }
                m_aAnswersForCurrentVocable[iRow - 1, iColumn - 1] = strAnswerTmp;

                // The folder is complete when every learnable cell is correct. If this completes
                // the last required form, the countdown is frozen at once so the elapsed time
                // stored in the highscore excludes the two-second delay.
                if (m_strCorrectAnswers.Count == m_iMaxAnswerCount)
                {
                    if (m_oAnsweredForms.Count + 1 == m_oInflectSliderParameterContainer.SelectedCount)
                        m_oSetElapsedTimeTimer.Stop();
                    bStopTimerManual = false;
                    m_oAnsweredForms.Add(m_iCurrentFormCount);
                    m_iCorrectAnswers++;
                    m_oGenerateNewQuestionTimer.Interval = m_iRightTimerInterval;
                    m_oGenerateNewQuestionTimer.Start();
                }
            }
        }

        private void InflectTimeForm_FLShowResultClick(object oEventArgs, EventArgs e)
        {
            // Confirming counts the current form as wrong and answered. Clearing the wrong-answer
            // list keeps the following "next" from counting it wrong a second time. The form is
            // not advanced here; the user continues with "next".
            if (DialogResult.Yes ==
                MDMessageBox.Show(this,
                                  "Durch das Anzeigen der Lösung wird die aktuelle Form als falsch beantwortet gewertet. Soll die Lösung angezeigt werden? ",
                                  "Lösung anzeigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                m_oAnsweredForms.Add(m_iCurrentFormCount);
                m_iWrongAnswers++;
                bStopTimerManual = false;
                m_strWrongAnswers.Clear();
                m_strCorrectAnswers.Clear();
                DisplayCorrectAnswers();
            }
            else
            {
                ((InflectTimeControl) EmbeddedGUIControl).ResetResultButton();
            }
        }

        private void InflectTimeForm_FLLessonNextClick(object oEventArgs, EventArgs e)
        {
            // A form with at least one wrong cell is counted wrong and answered. A form with only
            // empty or correct cells stays unanswered and will be revisited.
            if (m_strWrongAnswers.Count > 0)
            {
                m_iWrongAnswers++;
                m_oAnsweredForms.Add(m_iCurrentFormCount);
            }
            // Cancels any pending delayed advance and moves on immediately.
            bStopTimerManual = true;
            m_oGenerateNewQuestionTimer.Stop();
            m_iCurrentFormCount++;
            GenerateGrammarQuestion();
        }

        #endregion

        /// <summary>
        /// Closing from outside stops both timers and allows the close without saving a highscore
        /// or showing the analysis.
        /// </summary>
        public override bool ExternalContentClose(bool bCloseApplication, out bool bCloseDlg, bool bNoQuestion)
        {
            m_oSetElapsedTimeTimer.Stop();
            m_oGenerateNewQuestionTimer.Stop();
            bCloseDlg = true;
            return true;
        }

        public override string getHelpPage()
        {
            // Help page identifier, returned as a string.
            return "18";
        }
    }
}
