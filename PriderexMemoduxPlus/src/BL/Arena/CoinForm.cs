/*
 * Runs a timed card drill in which each card shows two inflection form codes of one vocable and
 * the learner must type both matching forms. The constructor reads the card count, seconds per
 * card and lesson type from a SliderParameterContainer. It loads and shuffles the vocables of the
 * highest selected lesson, starts a one-second clock and shows the first card at once. Each answer
 * is checked and counted, then a pause timer calls GenerateQuestion for the next card until the
 * count is reached; running out of total time or pressing forward ends the drill early.
 * CloseLesson stops both timers, saves a score, trims the stored coin scores to the first ten
 * after sorting, and opens the result screens.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using Priderex.MemoduxPlus.DB.Arena;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Arena;
using Priderex.MemoduxPlus;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.Tools;
using System.ComponentModel;
using System.Drawing;


namespace Priderex.MemoduxPlus.BL.Arena
{
    public class CoinForm : ArenaLessons
    {

        #region Delegates
        /// <summary>
        /// Raised by the elapsed-time tick when the remaining time reaches zero; the form
        /// subscribes its own CoinForm_TimeOut handler in the constructor.
        /// </summary>
        public event TimeOutEventHandler TimeOut;
        public delegate void TimeOutEventHandler(object sender, EventArgs e);
        #endregion

        #region Variables

        #region private member

        private string m_strLessonType = "";
        /// <summary>
        /// Becomes the pause timer's interval, so the right or wrong feedback stays visible for 3
        /// seconds before the next card appears.
        /// </summary>
        private int m_iPauseBetweenQuestion = 3000; // Pause bevor eine neue Aufgabe generiert wird millisekunden
        /// <summary>
        /// Overwritten in the constructor by SelectedTime, and multiplied by the card count to give
        /// the total time.
        /// </summary>
        private int m_iVocLearnTime = 10; // time for every Vocable (Seconds)

        // Spiellogik
        private int m_iCounter = 0;
        /// <summary>
        /// Answers are counted as right or wrong only when checked. Cards never answered are
        /// derived in CloseLesson as the planned count minus both counters.
        /// </summary>
        private int m_iCounterWrongAnswers = 0;
        private int m_iCounterRightAnswers = 0;
        /// <summary>
        /// Stays -1 until the constructor copies SelectedCount into it; GenerateQuestion compares
        /// m_iCounter against it.
        /// </summary>
        private int m_iMaxQuestionCounter = -1;
        private int m_iTotalTimeSecounds;
        /// <summary>
        /// Incremented once per tick of the one-second timer, and used both for the on-screen clock
        /// and for the saved score.
        /// </summary>
        private int m_iElapsedSecounds;
        /// <summary>
        /// Taken after sorting SelectedLectionnumbers, so it is the highest selected lesson; only
        /// that lesson's vocables are loaded.
        /// </summary>
        private int m_iHighestLesson = -1;

        /// <summary>
        /// Used as a rotating queue. The front entry supplies the next card, and a used entry is
        /// moved to the back.
        /// </summary>
        private List<CoinVocableBean> m_oRandomizedVocabels;
        /// <summary>
        /// The two forms on the current card. FLCheckAnswer compares answers[0] against the upper
        /// form and answers[1] against the lower form.
        /// </summary>
        private ArenaCoinFlectionBean m_oUpperFlection;
        private ArenaCoinFlectionBean m_oLowerFlection;

        /// <summary>
        /// These are Windows Forms timers, so their Tick handlers run on the UI thread and can
        /// update the embedded control directly.
        /// </summary>
        private Timer m_oGenerateNewQuestionTimer = new Timer();
        private Timer m_oSetElapsedTimeTimer = new Timer();

        private SliderParameterContainer m_oSliderParameterContainer;
        #endregion

        #endregion

        #region Constructor

        public CoinForm(SliderParameterContainer oSliderParameterContainer)
            : base(new CoinControl())
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Klassenvariablen setzen
            m_oSliderParameterContainer = oSliderParameterContainer;
            // The second element of ParameterArray selects the word class in the switch below.
            m_strLessonType = oSliderParameterContainer.ParameterArray[1];

            m_iMaxQuestionCounter = oSliderParameterContainer.SelectedCount;
            m_iVocLearnTime = oSliderParameterContainer.SelectedTime;
            TimeOut += new CoinForm.TimeOutEventHandler(CoinForm_TimeOut);
            ((CoinControl)this.EmbeddedGUIControl).FLNavigateForwardClick += new CoinControl.FLNavigateForwardClickEventHandler(CoinForm_FLNavigateForwardClick);
            ((CoinControl)this.EmbeddedGUIControl).FLCheckAnswer += new CoinControl.FLCheckAnswerEventHandler(CoinForm_FLCheckAnswer);

            m_oGenerateNewQuestionTimer.Interval = m_iPauseBetweenQuestion;
            m_oGenerateNewQuestionTimer.Tick += new EventHandler(m_oGenerateNewQuestionTimer_Tick);

            // The total time is the seconds per card times the number of cards; for example, 20
            // cards at 10 seconds give 200 seconds.
            m_iTotalTimeSecounds = m_iVocLearnTime * m_iMaxQuestionCounter;


            // The static texts and the initial full time bar are shown before any vocable is
            // loaded.
            FillStaticTexts();
            ((CoinControl)this.EmbeddedGUIControl).SetRemainingTime(m_iTotalTimeSecounds, m_iTotalTimeSecounds);


            // vocables
            DataContainer.Instance.SelectedLectionnumbers.Sort();
            List<CoinVocableBean> oVocableBeans;

            ArenaLoader.LessonType oLessonType;
            // Any string other than the four known ones falls back to nouns (SUBSTANTIV).
            switch (m_strLessonType)
            {
                case "LearnSubstantiv": oLessonType = ArenaLoader.LessonType.SUBSTANTIV; break;
                case "LearnAdjektiv": oLessonType = ArenaLoader.LessonType.ADJEKTIV; break;
                case "LearnVerb": oLessonType = ArenaLoader.LessonType.VERB_INFINITIV; break;
                case "LearnPartizip": oLessonType = ArenaLoader.LessonType.PARTIZIP_GERUNDIVUM; break;
                default: oLessonType = ArenaLoader.LessonType.SUBSTANTIV; break;
            }

            // einzelne lektion
            m_iHighestLesson = DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1];
            // Only the highest selected lesson is used, even when several lessons are selected.
            oVocableBeans = ArenaLoader.loadVocable(m_iHighestLesson, ResourcesLocations.GetSeriesCode(), oLessonType);
            m_oRandomizedVocabels = CollectionServices.RandomizeList(oVocableBeans);

            m_oSetElapsedTimeTimer.Interval = 1000;
            m_oSetElapsedTimeTimer.Tick += new EventHandler(m_oSetElapsedTimeTimer_Tick);
            // The clock starts before the first card is generated, so time spent building it
            // already counts.
            m_oSetElapsedTimeTimer.Start();

            //Speakbutton inaktiv Surchen und Help inaktiv
            MainFrame.Instance.EnableControls(false, true, false, false, false, true);


            // The first card appears immediately; later cards wait for the pause timer.
            GenerateQuestion();

            // Wichtig zurücksetzen, damit beim Ausführen eines Lernspiels die LoadingBox angezeigt wird
            MainFrame.SetCursor(Cursors.Default);
        }
        #endregion

        #region Methods

        #region Background

        public void FillStaticTexts()
        {
            ((CoinControl)this.EmbeddedGUIControl).FillStaticTexts(m_oSliderParameterContainer.LessonTitle);
        }

        public override void GetBackgroundImage()
        {
            BackgroundFileName = "Arena";
        }

        #endregion

        #region Lesson

        private void CloseLesson()
        {
            // Highscore

            int iFaults = m_iMaxQuestionCounter - m_iCounterRightAnswers - m_iCounterWrongAnswers;
            // Both timers are stopped so no further tick fires while the score is saved and the
            // next page is set up.
            m_oSetElapsedTimeTimer.Stop();
            m_oGenerateNewQuestionTimer.Stop();

            UserBean oUserBean = DataContainer.Instance.User;
            // Joins the selected lesson numbers with a comma and a space. For example, 3, 5 and 7
            // give "3, 5, 7", and a single lesson gives just its number.
            string strLessonNumbers = "";
            List<int> lstLessonNumbers = DataContainer.Instance.SelectedLectionnumbers;

            if (lstLessonNumbers.Count == 1)
                strLessonNumbers = "" + lstLessonNumbers[0];
            else
            {
                strLessonNumbers = "" + lstLessonNumbers[0];
                for (int i = 1; i < lstLessonNumbers.Count; i++)
                {
                    strLessonNumbers = strLessonNumbers + ", " + lstLessonNumbers[i];
                }
            }

            // savingHighscore
            HighscoreBean oHighscoreBean = new HighscoreBean(oUserBean.getUserName(), strLessonNumbers, HighscoreBean.ExcerciseType.COIN_EXERCISE, DateTime.Now, m_iCounterRightAnswers, m_iCounterWrongAnswers, iFaults, m_iElapsedSecounds);
            // The saved score holds the right, wrong and unanswered counts plus the elapsed
            // seconds. For example, 20 cards with 12 right and 5 wrong give 3 unanswered.
            oHighscoreBean.save();

            // Loads all stored coin scores, including the one just saved, and orders them by
            // HighscoreBean's own comparison.
            List<HighscoreBean> lstHighscoreBean = ArenaLoader.loadHighscore(HighscoreBean.ExcerciseType.COIN_EXERCISE);
            lstHighscoreBean.Sort();

            // remove scores worse than the first 10 highscores ...
            while (lstHighscoreBean.Count > 10)
            {
                // Deletes the entry at index 10 from the store and from the list until only ten
                // remain; for example, 13 scores lead to three deletions.
                lstHighscoreBean[10].delete();
                lstHighscoreBean.RemoveAt(10);
            }

            // The analysis form gets the counts and both times as mm:ss. It is shown directly, or
            // it is passed to the highscore form when the new score is still in the trimmed list.
            ContentForm oContentForm = ObjectFactory.GetObject("Arena.ArenaAnalysisWithTimeForm", m_iCounterRightAnswers, m_iCounterWrongAnswers, iFaults, Formatter.ConvertSecToMMSS(m_iTotalTimeSecounds), Formatter.ConvertSecToMMSS(m_iElapsedSecounds), m_oSliderParameterContainer.LessonTitle);
            // if the current highscore is within the first 10 highscores, open the highscore form first ...			
            if (lstHighscoreBean.Contains(oHighscoreBean))
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject("Arena.HighscoreForm", HighscoreBean.ExcerciseType.COIN_EXERCISE, oContentForm), false);
            else
                MainFrame.Instance.SetLayout(oContentForm, false);
        }
        #endregion

        #region Logic

        /// <summary>
        /// The timer is stopped first so it fires once per answer; FLCheckAnswer starts it again
        /// after the next answer.
        /// </summary>
        private void m_oGenerateNewQuestionTimer_Tick(object sender, EventArgs e)
        {
            m_oGenerateNewQuestionTimer.Stop();
            GenerateQuestion();
        }

        private void m_oSetElapsedTimeTimer_Tick(object sender, EventArgs e)
        {
            // The default TimeSpan text is hh:mm:ss, and Substring(3) drops the hours; for
            // example, 75 seconds become "00:01:15" and then "01:15".
            m_iElapsedSecounds++;
            TimeSpan oTimeSpan = new TimeSpan(0, 0, m_iElapsedSecounds);

            ((CoinControl)EmbeddedGUIControl).SetElapsedTime(oTimeSpan.ToString().Substring(3));
            ((CoinControl)EmbeddedGUIControl).SetRemainingTime(m_iTotalTimeSecounds, m_iTotalTimeSecounds - m_iElapsedSecounds);

            // Fires only on the tick where remaining time equals zero, for example the 200th tick
            // of a 200-second drill.
            if (m_iTotalTimeSecounds - m_iElapsedSecounds == 0)
                if (TimeOut != null)
                    TimeOut(this, new EventArgs());
        }

        private void GenerateQuestion()
        {
            // Once m_iCounter reaches the planned count, the drill ends instead of showing another
            // card.
            if (m_iCounter < m_iMaxQuestionCounter)
            {
                m_iCounter++;

                // one entry per gender inside the list
                List<ArenaCoinFlectionBean> lstFlections = m_oRandomizedVocabels[0].getFlections();
                // Vocables with fewer than two flections cannot fill both halves of a card, so
                // they are dropped from the queue for the rest of the drill.
                while (lstFlections.Count <= 1)
                {
                    m_oRandomizedVocabels.RemoveAt(0);
                    lstFlections = m_oRandomizedVocabels[0].getFlections();
                }

                // The first weighted pick is removed before the second pick, so the two forms on a
                // card are always different entries.
                m_oUpperFlection = CollectionServices.getWeightedElement(lstFlections);
                lstFlections.Remove(m_oUpperFlection);
                m_oLowerFlection = CollectionServices.getWeightedElement(lstFlections);
                lstFlections.Remove(m_oLowerFlection);

                ((CoinControl)EmbeddedGUIControl).SetVocableCounter(m_iCounter, m_iMaxQuestionCounter);
                ((CoinControl)EmbeddedGUIControl).FillNewVocable(m_oUpperFlection.Formcode, m_oLowerFlection.Formcode, m_oUpperFlection.Flection, m_oLowerFlection.Flection);

                // the used vocable is swapped with the last element
                CoinVocableBean cvbCurrent = m_oRandomizedVocabels[0];
                // Moving the used vocable to the end, for example [A, B, C] to [B, C, A], means it
                // comes back only after every other vocable has been shown.
                m_oRandomizedVocabels.RemoveAt(0);
                m_oRandomizedVocabels.Add(cvbCurrent);

                // Chooses at random which side of the card is shown first.
                if (Randomizer.Instance.Next(2) == 0)
                    // show back card
                    ((CoinControl)base.EmbeddedGUIControl).TurnToBack();
                else
                    // show face card
                    ((CoinControl)base.EmbeddedGUIControl).TurnToFace();

            }
            else
            {
                // stop
                m_oSetElapsedTimeTimer.Stop();
                // Reached through the pause timer after the last card has been answered.
                CloseLesson();
            }
        }

        #endregion

        #region Event Behavior

        public override string getHelpPage()
        {
            // Shares its help page key with the coin lesson menu.
            return "141";
        }

        /// <summary>
        /// The information box is shown before CloseLesson, so the results appear only after the
        /// learner confirms it.
        /// </summary>
        private void CoinForm_TimeOut(object sender, EventArgs e)
        {
            m_oSetElapsedTimeTimer.Stop();
            MDMessageBox.Show(this, "Die Zeit ist abgelaufen.", "Die Zeit ist abgelaufen.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            CloseLesson();
        }

        /// <summary>
        /// Ends the drill early; cards not yet answered are counted as unanswered in the saved
        /// score.
        /// </summary>
        private void CoinForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
        {
            m_oSetElapsedTimeTimer.Stop();
            CloseLesson();
        }

        private void CoinForm_FLCheckAnswer(object sender, FLCheckAnswerEventArgs eventArgs)
        {
            string[] answers = eventArgs.Answers;
            // On the last card the clock stops at the moment of the answer, so the 3-second pause
            // is not counted as elapsed time.
            if (m_iCounter == m_iMaxQuestionCounter)
                m_oSetElapsedTimeTimer.Stop();

            // Both typed forms must match, after trimming and ignoring case with ordinal
            // comparison. For example, " Rosam " matches "rosam", but one wrong half makes the
            // whole card wrong.
            if (m_oUpperFlection.Flection.Equals(answers[0].Trim(), StringComparison.OrdinalIgnoreCase)
                &&
                m_oLowerFlection.Flection.Equals(answers[1].Trim(), StringComparison.OrdinalIgnoreCase)
                )
            {
                ((CoinControl)EmbeddedGUIControl).ShowRight(true, DataContainer.Instance.User.Sound);
                m_iCounterRightAnswers++;
            }
            else
            {
                ((CoinControl)EmbeddedGUIControl).ShowRight(false, DataContainer.Instance.User.Sound);
                m_iCounterWrongAnswers++;
            }
            // Starts the pause; the next card, or CloseLesson after the last one, follows 3
            // seconds later.
            m_oGenerateNewQuestionTimer.Start();
        }
        #endregion

        #region close ArenaLesson

        // Verlass eine Lektion von einer externen Instanz aus
        public override bool ExternalContentClose(bool bCloseApplication, out bool bCloseDlg, bool bNoQuestion)
        {
            // An external close stops both timers and always allows the close without asking, and
            // no score is saved on this path.
            m_oSetElapsedTimeTimer.Stop();
            m_oGenerateNewQuestionTimer.Stop();
            bCloseDlg = true;
            return true;
        }

        #endregion
        #endregion


        #region Initialize

        /// <summary>
        /// Created by InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.Text = "CoinForm";
        }
        #endregion
        #endregion
    }
}
