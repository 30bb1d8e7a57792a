/*
 * Builds a chain of vocables from the highest selected lesson using a randomized, time-limited
 * backtracking search, then flattens the longest chain found into one-letter strings and records
 * the indices of the overlap letters as the correct separators. The learner's clicks toggle
 * indices in a separate user list, and after each click every letter is recolored so that words
 * alternate light and dark and marked letters are mixed. Checking freezes the clicks, sorts the
 * user list and lets CheckUserWords replace the correct list with one that also accepts user words
 * found in the dictionary. A 100 ms timer then reveals one letter per tick by comparing both
 * lists, and this timer is stopped before navigating away or closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Priderex.MemoduxPlus.BL.Arena;
using Priderex.MemoduxPlus.DB.Ludus;
using Priderex.MemoduxPlus.DB.Arena;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.GUI;

using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Ludus;

namespace Priderex.MemoduxPlus.BL.Ludus
{
    /// <summary>
    /// Runs the word-chain exercise inside the lesson frame; every index held in its lists is a
    /// position in m_oCharacterList.
    /// </summary>
    public class WordlineForm : LudusLessons
    {
        /// <summary>
        /// Upper bound on letters in the chain: the search stops as soon as a candidate would bring
        /// the counted letters to 144 or more.
        /// </summary>
        private const int MAX_CHARACTERS = 144;
        /// <summary>
        /// Created only when a solution is checked, so it is null before that, and every Stop call
        /// first tests for null.
        /// </summary>
        private Timer m_oSolutionTimer;
        /// <summary>
        /// One single-letter string per position; separators, the state list and the control all
        /// address letters by this index.
        /// </summary>
        List<String> m_oCharacterList = new List<String>();
        /// <summary>
        /// Indices where words meet: one index for a single shared letter, two consecutive indices
        /// for two shared letters, built in ascending order. CheckUserWords replaces this list
        /// before the animation reads it.
        /// </summary>
        List<int> m_oCorrectSeperatorList = new List<int>();
        /// <summary>
        /// Indices the learner marked, kept in click order until the check sorts them.
        /// </summary>
        List<int> m_oUserSeperatorList = new List<int>();
        /// <summary>
        /// Next position the animation will show, advanced once per tick.
        /// </summary>
        private int m_iCurrentSolutionCharacter;
        CharacterState m_iCurrentSolutionState;
        /// <summary>
        /// Word color carried from tick to tick; it flips at the first letter of every run of
        /// correct separators.
        /// </summary>
        CharacterState m_iCurrentSolutionColored = CharacterState.LIGHTCOLORED;
        /// <summary>
        /// One entry per letter, rewritten by SetCorrectCharacterStates with the numeric
        /// CharacterState as text and sent to the control as an array.
        /// </summary>
        List<String> m_oStateList = new List<String>();
        private static Logger logger = Logger.getLogger(typeof(WordlineForm));
        /// <summary>
        /// parameter for a check and display of the user solution: can user change seperators or not
        /// false: check and display of the user solution
        /// true: normal mode
        /// </summary>

        private bool m_bCanChangeSeperators = true;
        /// <summary>
        /// Damit das FortschrittsDialog Ausgeblendet wird:
        /// </summary>
        private Timer m_oCloseWaitdialogTimer;
        /// <summary>
        /// Time of the last message pump during the search; MinValue means it has not run yet.
        /// </summary>
        private DateTime m_oLastDoEvents = DateTime.MinValue;

        public WordlineForm()
            : base(new WordlineControl())
        {
            try
            {
                // The flag is set only while the chain is built, and it is reset on both the
                // normal path and the exception path.
                MainFrame.Instance.IsDoEvents = true;
                MainFrame.Instance.EnableControls(false, true, true, true, false, true);
                InitializeComponent();
                ((WordlineControl)EmbeddedGUIControl).FLCharacterClick += new WordlineControl.FLCharacterClickEventHandler(WordlineForm_FLCharacterClick);
                ((WordlineControl)EmbeddedGUIControl).FLNavigateForwardClick += new WordlineControl.FLNavigateForwardClickEventHandler(WordlineForm_FLNavigateForwardClick);
                ((WordlineControl)EmbeddedGUIControl).FLCheckSolutionClick += new WordlineControl.FLCheckSolutionClickEventHandler(WordlineForm_FLCheckSolutionClick);

                // Fills m_oCharacterList and m_oCorrectSeperatorList from the search.
                FillCharacterList();

                // At least one separator means the chain holds at least two words; a single word
                // or an empty result shows the error instead of a lesson.
                if (m_oCorrectSeperatorList.Count >= 1)
                {
                    // Gives each letter an initial light entry in the state list.
                    for (int i = 0; i < m_oCharacterList.Count; i++)
                        m_oStateList.Add(CharacterState.LIGHTCOLORED.ToString());
                    ((WordlineControl)EmbeddedGUIControl).InitLesson(m_oCharacterList.ToArray());
                }
                else
                    ((WordlineControl)EmbeddedGUIControl).ShowNoWordsError();

                MainFrame.Instance.IsDoEvents = false;
            }
            catch (Exception)
            {
                // Reset before rethrowing so the flag does not stay set after a failed setup.
                MainFrame.Instance.IsDoEvents = false;
                throw;
            }
            // One-shot timer: its first tick, 500 ms after the constructor returns, stops it and
            // restores the default cursor.
            m_oCloseWaitdialogTimer = new Timer();
            m_oCloseWaitdialogTimer.Interval = 500;
            m_oCloseWaitdialogTimer.Tick += new EventHandler(m_oCloseWaitdialogTimer_Tick);
            m_oCloseWaitdialogTimer.Start();
        }

        /// <summary>
        /// Eventhanlder der das FortschrittsDialog ausblendet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_oCloseWaitdialogTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the cursor is reset only once.
            m_oCloseWaitdialogTimer.Stop();
            MainFrame.SetCursor(Cursors.Default);
        }

        /// <summary>
        /// Recolors every letter from the learner's marks. A marked letter becomes MIXEDCOLORED,
        /// and the word color switches only at the first mark of a run of adjacent marks, so a
        /// two-letter pair counts as one boundary. With marks {4,5}, letters 0–3 are light, 4 and 5
        /// are mixed and 6 onward is dark; with marks {4,8}, letters 5–7 are dark and 9 onward is
        /// light again.
        /// </summary>
        private void SetCorrectCharacterStates()
        {
            CharacterState oNextWordState = CharacterState.LIGHTCOLORED;
            // Starts at -1 so that a mark at index 0 is still seen as the start of a run.
            int iLastSeperator = -1;

            for (int j = 0; j < m_oStateList.Count; j++)
            {
                if (m_oUserSeperatorList.Contains(j))
                {
                    m_oStateList[j] = ((int)CharacterState.MIXEDCOLORED).ToString();
                    if (iLastSeperator != j - 1)
                        oNextWordState = (oNextWordState == CharacterState.DARKCOLORED ? CharacterState.LIGHTCOLORED : CharacterState.DARKCOLORED);
                    iLastSeperator = j;
                }
                else
                    m_oStateList[j] = ((int)oNextWordState).ToString();
            }
        }

        /// <summary>
        /// CheckUserWords must run first because it replaces m_oCorrectSeperatorList, which every
        /// tick reads; the animation then starts at the first letter.
        /// </summary>
        private void CheckAndDisplayUserSolution()
        {
            CheckUserWords();

            m_iCurrentSolutionCharacter = 0;
            m_oSolutionTimer = new Timer();
            m_oSolutionTimer.Interval = 100;
            m_oSolutionTimer.Tick += new EventHandler(m_oSolutionTimer_Tick);
            m_oSolutionTimer.Start();
        }

        /// <summary>
        /// Shows one letter per tick. The base state comes from the correct separators in the same
        /// way SetCorrectCharacterStates uses the marks, except that a run is detected by the
        /// previous index being a correct separator. The learner's marks are then laid over it: a
        /// mark on a separator gives RIGHT_MIXEDCOLORED, a mark on a word letter gives the WRONG_
        /// variant of the current color, and a separator without a mark gives NOKLICK_MIXEDCOLORED.
        /// Example: letter 7 is marked, is not a separator and the current color is dark, so it
        /// becomes WRONG_DARKCOLORED.
        /// </summary>
        private void m_oSolutionTimer_Tick(object sender, EventArgs e)
        {
            if (m_oCorrectSeperatorList.Contains(m_iCurrentSolutionCharacter))
            {
                m_iCurrentSolutionState = CharacterState.MIXEDCOLORED;
                if (!m_oCorrectSeperatorList.Contains(m_iCurrentSolutionCharacter - 1))
                    m_iCurrentSolutionColored = (m_iCurrentSolutionColored == CharacterState.DARKCOLORED ? CharacterState.LIGHTCOLORED : CharacterState.DARKCOLORED);
            }
            else
                m_iCurrentSolutionState = m_iCurrentSolutionColored;

            if (m_oUserSeperatorList.Contains(m_iCurrentSolutionCharacter))
            {
                if (m_oCorrectSeperatorList.Contains(m_iCurrentSolutionCharacter))
                    m_iCurrentSolutionState = CharacterState.RIGHT_MIXEDCOLORED;
                else
                    switch (m_iCurrentSolutionState)
                    {
                        case CharacterState.LIGHTCOLORED: m_iCurrentSolutionState = CharacterState.WRONG_LIGHTCOLORED; break;
                        case CharacterState.DARKCOLORED: m_iCurrentSolutionState = CharacterState.WRONG_DARKCOLORED; break;
                    }
            }
            else if (m_oCorrectSeperatorList.Contains(m_iCurrentSolutionCharacter))
                m_iCurrentSolutionState = CharacterState.NOKLICK_MIXEDCOLORED;

            ((WordlineControl)EmbeddedGUIControl).SetCharacterState(m_iCurrentSolutionCharacter, (int)m_iCurrentSolutionState, true, DataContainer.Instance.User.Sound);
            m_iCurrentSolutionCharacter++;
            // The timer stops after the last letter has been sent.
            if (m_iCurrentSolutionCharacter == m_oCharacterList.Count)
                m_oSolutionTimer.Stop();
        }

        /// <summary>
        /// Sets the result to true exactly when the index is either in both the correct and the
        /// user list or in neither.
        /// </summary>
        private void CheckUserSolutionAgainstCorrectSolution(int iIndex, out bool bIsUserSolutionRight)
        {
            if (m_oCorrectSeperatorList.Contains(iIndex))
            {
                if (m_oUserSeperatorList.Contains(iIndex))
                    bIsUserSolutionRight = true;
                else
                    bIsUserSolutionRight = false;
            }
            else
            {
                if (m_oUserSeperatorList.Contains(iIndex))
                    bIsUserSolutionRight = false;
                else
                    bIsUserSolutionRight = true;
            }
        }

        private void WordlineForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
        {
            // Stops a running animation before the layout is swapped; the timer is null if no
            // check was made.
            if (m_oSolutionTimer != null)
                m_oSolutionTimer.Stop();
            // The target form is created from the class name carried by the event.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
        }

        private void WordlineForm_FLCharacterClick(object sender, FLParameterisedClickEventArgs e)
        {
            // Clicks change nothing once the solution has been checked.
            if (m_bCanChangeSeperators)
            {
                // The first event parameter is the index of the clicked letter.
                int iCurrentCharacter = Convert.ToInt32(e.Parameter[0]);

                // Toggles the mark: a second click on the same letter removes it, so the list
                // never holds duplicates.
                if (m_oUserSeperatorList.Contains(iCurrentCharacter))
                    m_oUserSeperatorList.Remove(iCurrentCharacter);
                else
                    m_oUserSeperatorList.Add(iCurrentCharacter);

                // The whole state array is rebuilt and sent, since one mark can change the color
                // of every later letter.
                SetCorrectCharacterStates();
                ((WordlineControl)EmbeddedGUIControl).SetUserControledStates(m_oStateList.ToArray());
            }
        }

        private void WordlineForm_FLCheckSolutionClick(object sender, EventArgs e)
        {
            // Locks the marks so the animation compares a fixed list.
            m_bCanChangeSeperators = false;
            // CheckUserWords relies on ascending order to find adjacent pairs such as 4 and 5.
            m_oUserSeperatorList.Sort();
            CheckAndDisplayUserSolution();
        }

        public override bool ExternalContentClose(bool bCloseApplication, out bool bCloseDlg, bool bNoQuestion)
        {
            // Stops the animation before the base class closes the content.
            if (m_oSolutionTimer != null)
                m_oSolutionTimer.Stop();

            return base.ExternalContentClose(bCloseApplication, out bCloseDlg, bNoQuestion);
        }

        private void FillCharacterList()
        {
            // The last entry of the selected lesson numbers is used as the lesson limit, so the
            // selection must not be empty.
            int iHighestLesson = DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1];
            // oWordList is the current path of the search, and oBestWordList is a copy of the
            // longest path seen so far.
            List<String> oWordList = new List<String>();
            List<String> oBestWordList = new List<string>();

            //REM: Try to find a combination of chars
            rFillNextWord("", oWordList, oBestWordList, 0, iHighestLesson, DateTime.Now);

            // The best list is converted rather than the current path, because the search may end
            // on a shorter path when a limit is hit.
            ConvertToCharList(oBestWordList);
        }

        /// <summary>
        /// Wortliste füllen.
        /// </summary>
        private bool rFillNextWord(string strLastCharacters, List<String> oWordList, List<String> oBestWordList, int iCharsCount, int iHighestLesson, DateTime oDateTime)
        {
            // Ends the whole search with true once the seconds part of the time elapsed since the
            // start exceeds 15; true unwinds every recursion level without removing any words.
            if (DateTime.Now.Subtract(oDateTime).Seconds > 15)
                return true;

            // Loads and shuffles the candidates of the lesson whose words start with the given
            // letters, so each game builds a different chain; every loop pass consumes the first
            // bean.
            List<WordlineVocableBean> oBeans = CollectionServices.RandomizeList<WordlineVocableBean>(
                LudusLoader.loadVocable(iHighestLesson, ResourcesLocations.GetSeriesCode(), strLastCharacters));
            List<LudusWordlineFlectionBean> oFlectionBeans;

            // For each bean, its flections are tried before its main vocable. If every bean fails,
            // false is returned and the caller backtracks.
            while (oBeans.Count > 0)
            {
                oFlectionBeans = CollectionServices.RandomizeList<LudusWordlineFlectionBean>(
                    oBeans[0].getFlections());

                //NOTE: Flections
                while (oFlectionBeans.Count > 0)
                {
                    // A candidate that does not start with the required letters after lowercasing
                    // is dropped with a warning.
                    string strCurrentVocable = oFlectionBeans[0].Flection;

                    //WORKAROUND: "startsWith" funktioniert nicht
                    if (!strCurrentVocable.ToLower().StartsWith(strLastCharacters))
                    {
                        oFlectionBeans.RemoveAt(0);
                        logger.Warning("Der Anfangsbuchstabe von " + strCurrentVocable + " passt nicht zu den letzten Zeichen '" + strLastCharacters + "' überein.");
                        continue;
                    }
                    // Counts the full length of the candidate: with 140 letters counted, a
                    // 5-letter word gives 145 and ends the search without being added.
                    if (iCharsCount + strCurrentVocable.Length >= MAX_CHARACTERS)
                        return true;

                    // Flections shorter than 5 letters, or already in the chain, are skipped; main
                    // vocables below have no length limit.
                    if (!oWordList.Contains(strCurrentVocable) && strCurrentVocable.Length >= 5)
                    {
                        // A true result means the search has ended somewhere deeper, so it is
                        // passed straight up.
                        if (TryVocable(strLastCharacters, oWordList, oBestWordList, iCharsCount, iHighestLesson, oDateTime, strCurrentVocable))
                            return true;

                        oFlectionBeans.RemoveAt(0);
                    }
                    else
                        oFlectionBeans.RemoveAt(0);
                }

                //NOTE: Main vocables
                string strCurrentMainVocable = oBeans[0].getVocable();
                //WORKAROUND: "startsWith" funktioniert nicht
                if (!strCurrentMainVocable.ToLower().StartsWith(strLastCharacters))
                {
                    oBeans.RemoveAt(0);
                    logger.Warning("Der Anfangsbuchstabe von " + strCurrentMainVocable + " passt nicht zu den letzten Zeichen '" + strLastCharacters + "' überein.");
                    continue;
                }
                if (iCharsCount + strCurrentMainVocable.Length >= MAX_CHARACTERS)
                    return true;

                if (!oWordList.Contains(strCurrentMainVocable))
                    if (TryVocable(strLastCharacters, oWordList, oBestWordList, iCharsCount, iHighestLesson, oDateTime, strCurrentMainVocable))
                        return true; ;

                // The bean is used up whether its vocable was skipped or led to a dead end.
                oBeans.RemoveAt(0);
            }
            return false;
        }

        /// <summary>
        /// Tries to use a vocable and returns 'true' if this was successful.
        /// </summary>
        private bool TryVocable(string strLastCharacters, List<string> oWordList, List<string> oBestWordList, int iCharsCount, int iHighestLesson, DateTime oDateTime, string strVocable)
        {
            // Pumps the message loop at most once per two-second window, judged by the seconds
            // part of the elapsed time, so the window keeps handling messages during a long
            // search.
            if (m_oLastDoEvents == DateTime.MinValue || DateTime.Now.Subtract(m_oLastDoEvents).Seconds >= 2)
            {
                m_oLastDoEvents = DateTime.Now;
                Application.DoEvents();
            }

            // Pushes the candidate onto the path.
            oWordList.Add(strVocable);

            // Length is measured in words, not letters; only a strictly longer path replaces the
            // snapshot, so the first path of a given length is kept.
            if (oWordList.Count > oBestWordList.Count)
            {
                oBestWordList.Clear();
                oBestWordList.AddRange(oWordList);
            }

            //NOTE: Try to find a combination of chars
            if (rFillNextWord(strVocable.Substring(strVocable.Length - 2), oWordList, oBestWordList, iCharsCount +
                strVocable.Length - strLastCharacters.Length, iHighestLesson, oDateTime))
                return true;

            // After the two-letter attempt fails, the next word is sought with a one-letter
            // overlap. Shared letters were already counted with this word's predecessor, so only
            // the rest is added: with a count of 10, prefix "er" and word "erfolg", the new count
            // is 14.
            if (rFillNextWord(strVocable.Substring(strVocable.Length - 1), oWordList, oBestWordList, iCharsCount +
                strVocable.Length - strLastCharacters.Length, iHighestLesson, oDateTime))
                return true;

            // Both attempts failed, so the word is popped and the caller's path is as it was
            // before.
            oWordList.RemoveAt(oWordList.Count - 1);
            return false;
        }

        /// <summary>
        /// Flattens the chain: the first word goes in whole, and each following word is appended
        /// without the letters it shares with its predecessor. Two shared letters are recognized by
        /// comparing, case-insensitively, the first two letters of the word with the last two of
        /// its predecessor; otherwise one shared letter is assumed. Example: "garten" fills 0–5;
        /// "enkel" shares "en", so 4 and 5 become separators and "kel" fills 6–8; "lampe" shares
        /// only "l", so 8 becomes a separator and "ampe" fills 9–12.
        /// </summary>
        private void ConvertToCharList(List<String> oWordList)
        {
            m_oCharacterList.Clear();
            m_oCorrectSeperatorList.Clear();

            // An empty chain leaves both lists empty, which the constructor reports as having no
            // words.
            if (oWordList.Count > 0)
            {
                CopyStringToCharacterList((oWordList[0]));
                for (int i = 1; i < oWordList.Count; i++)
                {
                    if (oWordList[i].Substring(0, 2).ToLower() == oWordList[i - 1].Substring(oWordList[i - 1].Length - 2, 2).ToLower())
                    {
                        m_oCorrectSeperatorList.Add(m_oCharacterList.Count - 2);
                        m_oCorrectSeperatorList.Add(m_oCharacterList.Count - 1);
                        CopyStringToCharacterList((oWordList[i].Substring(2)));
                    }
                    else
                    {
                        m_oCorrectSeperatorList.Add(m_oCharacterList.Count - 1);
                        CopyStringToCharacterList((oWordList[i].Substring(1)));
                    }
                }
            }
        }

        /// <summary>
        /// Each letter is stored as its own one-character string.
        /// </summary>
        private void CopyStringToCharacterList(String strString)
        {
            for (int j = 0; j < strString.Length; j++)
                m_oCharacterList.Add(strString.Substring(j, 1));
        }

        /// <summary>
        /// Diese Methode macht zwei Dinge auf einmal:
        /// * sie überprüft, ob der User auch wirklich alle Wörter gefunden hat
        /// * sie überprüft, ob die eingegebenen Wörter stimmen (gibt es die Wörter auch im Wörterbuch?) und passt sie dementsprechend an
        /// </summary>
        private void CheckUserWords()
        {
            // Rebuilds the correct separators from the learner's sorted marks. Each mark, or
            // adjacent pair of marks, closes a word that starts at the previous mark (or at the
            // first mark of a previous pair), and that word is accepted if SearchUserWord finds
            // it. Accepted marks are copied; when a word fails, trailing marks that are not real
            // separators are dropped and the real separators up to the failing word are filled in
            // instead. The result takes the place of m_oCorrectSeperatorList, so a different split
            // made of dictionary words is shown as right.
            List<int> oCorrectedSeperatorList = new List<int>();

            //NOTE: First check if user words exist, if so add them to oCorrectedSeperatorList
            int iLast = 0;
            for (iLast = 0; iLast < m_oUserSeperatorList.Count; iLast++)
            {
                //NOTE: get iStartCharacter and bAdditionalStartCharacter
                int iStartCharacter = 0;
                bool bAdditionalStartCharacter;
                bool bAdditionalEndCharacter;
                // The first word always starts at letter 0.
                if (iLast == 0)
                {
                    iStartCharacter = 0;
                    bAdditionalStartCharacter = false;
                }
                else if (iLast > 1)
                    if (m_oUserSeperatorList[iLast - 1] - 1 == m_oUserSeperatorList[iLast - 2])
                    {
                        // When the previous two marks are adjacent, the word starts at the first
                        // of that pair so both shared letters are included; with marks {4,5,8},
                        // the word closed at 8 starts at 4.
                        iStartCharacter = m_oUserSeperatorList[iLast - 2];
                        bAdditionalStartCharacter = true;
                    }
                    else
                    {
                        iStartCharacter = m_oUserSeperatorList[iLast - 1];
                        bAdditionalStartCharacter = false;
                    }
                else
                {
                    // With only one earlier mark, the word starts on that mark.
                    iStartCharacter = m_oUserSeperatorList[iLast - 1];
                    bAdditionalStartCharacter = false;
                }

                //NOTE: get bAdditionalEndCharacter
                if (m_oUserSeperatorList.Count > iLast + 1)
                    if (m_oUserSeperatorList[iLast] + 1 == m_oUserSeperatorList[iLast + 1])
                    {
                        // A mark followed by the next index forms a two-letter pair: the index
                        // moves to the second mark, so the pair is handled in one pass and the
                        // word ends on it.
                        iLast = iLast + 1;
                        bAdditionalEndCharacter = true;
                    }
                    else
                        bAdditionalEndCharacter = false;
                else
                    bAdditionalEndCharacter = false;

                // With marks {4,5,8} on "garten"+"kel"+"ampe", the first pass checks letters 0–5,
                // "garten", and the second pass checks 4–8, "enkel".
                bool bIsUserWordValid = SearchUserWord(iStartCharacter, m_oUserSeperatorList[iLast]);
                if (bIsUserWordValid)
                {
                    if (bAdditionalEndCharacter) //REM: big wordblock till end
                        oCorrectedSeperatorList.Add(m_oUserSeperatorList[iLast - 1]);

                    oCorrectedSeperatorList.Add(m_oUserSeperatorList[iLast]);
                }
                else if (bAdditionalStartCharacter && SearchUserWord(iStartCharacter + 1, m_oUserSeperatorList[iLast]))//REM: test if valid with an character longer
                {
                    // The word becomes valid when it starts one letter later, so the first mark of
                    // the previous pair is dropped, leaving a single-letter join there.
                    oCorrectedSeperatorList.Remove(iStartCharacter);

                    if (bAdditionalEndCharacter)
                        oCorrectedSeperatorList.Add(m_oUserSeperatorList[iLast - 1]);
                    oCorrectedSeperatorList.Add(m_oUserSeperatorList[iLast]);
                }
                else//REM: series incorrect
                {
                    //NOTE: Remove all letters from end which have no seperator
                    for (int i = oCorrectedSeperatorList.Count - 1; i >= 0; i--)
                    {
                        // Trailing entries are removed back to the last one that is a real
                        // separator.
                        if (m_oCorrectSeperatorList.Contains(oCorrectedSeperatorList[i]))
                            break;

                        oCorrectedSeperatorList.RemoveAt(i);
                    }
                    //NOTE: Remove last letter because of confusing colors
                    if (oCorrectedSeperatorList.Count > 0 && !(m_oCorrectSeperatorList.Contains(oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] - 1)))
                        oCorrectedSeperatorList.Remove(oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] - 1);

                    //NOTE: Find last separator before mistake and last added separator
                    int iLastSeperator = 0;
                    if (oCorrectedSeperatorList.Count > 0)
                    {
                        // iLastSeperator is the last surviving entry; if its preceding index is a
                        // real separator, that index is inserted before it to restore a two-letter
                        // pair.
                        iLastSeperator = oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1];
                        //NOTE: Add separator before last added separator
                        if (m_oCorrectSeperatorList.Contains(oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] - 1))
                            oCorrectedSeperatorList.Insert(oCorrectedSeperatorList.Count - 1, oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] - 1);
                    }

                    //NOTE: Last save user seperator
                    int iLastUserSeperator = 0;
                    // End of the word that failed.
                    iLastUserSeperator = m_oUserSeperatorList[iLast];
                    //NOTE: Add nearest correct separators till last save user seperator + 1 (*because an error can never be the last character)
                    for (int i = 0; i < m_oCorrectSeperatorList.Count && m_oCorrectSeperatorList[i] <= iLastUserSeperator + 1; i++)
                    {
                        // Real separators after the last surviving entry, up to one past the end
                        // of the failing word, are appended; the loop stops at the first larger
                        // value, which relies on the original list being ascending.
                        if (m_oCorrectSeperatorList[i] > iLastSeperator)
                            oCorrectedSeperatorList.Add(m_oCorrectSeperatorList[i]);
                    }

                    //WORKAROUND: correct last separator
                    if (oCorrectedSeperatorList.Count >= 2 && m_oUserSeperatorList.Contains(oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] + 1) &&
                        SearchUserWord(oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 2], oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] + 1))
                        oCorrectedSeperatorList.Add(oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] + 1);
                }
            }

            //NOTE: Check until end
            //REM: get iStartCharacter and bAdditionalStartCharacter
            int iLastUntilEnd = 0;
            // After the loop, iLast equals the number of marks, so this repeats the start
            // computation for the word running to the last letter; iLast is 0 only when there are
            // no marks, and then the whole line is checked as one word.
            bool bLastAdditionalStart = false;
            if (iLast == 0)
            {
                iLastUntilEnd = 0;
            }
            else if (iLast > 1)
                if (m_oUserSeperatorList[iLast - 1] - 1 == m_oUserSeperatorList[iLast - 2])
                {
                    iLastUntilEnd = m_oUserSeperatorList[iLast - 2];
                    bLastAdditionalStart = true;
                }
                else
                {
                    iLastUntilEnd = m_oUserSeperatorList[iLast - 1];
                    bLastAdditionalStart = false;
                }
            else
            {
                iLastUntilEnd = m_oUserSeperatorList[iLast - 1];
                bLastAdditionalStart = false;
            }

            //NOTE: Search last word until end
            bool bIsUserWordValidUntilEnd = SearchUserWord(iLastUntilEnd, (m_oCharacterList.Count - 1));

            //NOTE: Invalid user word handling
            if (!bIsUserWordValidUntilEnd)
            {
                //WORKAROUND (Remove last separator if it's wrong)
                if (bLastAdditionalStart && SearchUserWord(iLastUntilEnd + 1, (m_oCharacterList.Count - 1)))
                    oCorrectedSeperatorList.Remove(iLastUntilEnd);
                else//NOTE: no additional separator, find first wrong sep and remove others
                {
                    //NOTE: Remove all letters from end which have no seperator
                    for (int i = oCorrectedSeperatorList.Count - 1; i >= 0; i--)
                    {
                        // Same trimming as above, except that entries directly following the
                        // previous entry are kept as part of a pair and the walk continues past
                        // them.
                        if (m_oCorrectSeperatorList.Contains(oCorrectedSeperatorList[i]))
                            break;

                        //REM: Test if it is not part of an wrong separator
                        if (i >= 1)
                        {
                            // An entry is dropped unless it directly follows the previous entry.
                            if (oCorrectedSeperatorList[i - 1] + 1 != oCorrectedSeperatorList[i])
                                oCorrectedSeperatorList.RemoveAt(i);
                        }
                        else
                            oCorrectedSeperatorList.RemoveAt(i);
                    }

                    //NOTE: Remove last letter because of confusing colors
                    if (oCorrectedSeperatorList.Count > 0 && !(m_oCorrectSeperatorList.Contains(oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] - 1)))
                        oCorrectedSeperatorList.Remove(oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] - 1);

                    //NOTE: Find last separator before mistake and last added separator
                    int iLastSeperator = 0;
                    if (oCorrectedSeperatorList.Count > 0)
                    {
                        iLastSeperator = oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1];
                        //NOTE: Add separator before last added separator
                        if (m_oCorrectSeperatorList.Contains(oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] - 1))
                            oCorrectedSeperatorList.Insert(oCorrectedSeperatorList.Count - 1, oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] - 1);
                    }

                    //NOTE: Last character as last save user seperator
                    int iLastUserSeperator = m_oCharacterList.Count - 1;
                    //NOTE: Add nearest correct separators till last save user seperator + 1 (*because an error can never be the last character)
                    for (int i = 0; i < m_oCorrectSeperatorList.Count && m_oCorrectSeperatorList[i] <= iLastUserSeperator + 1; i++)
                    {
                        // Here the bound is the last letter, so all remaining real separators
                        // after the last surviving entry are filled in.
                        if (m_oCorrectSeperatorList[i] > iLastSeperator)
                            oCorrectedSeperatorList.Add(m_oCorrectSeperatorList[i]);
                    }
                    //WORKAROUND: correct last separator
                    if (oCorrectedSeperatorList.Count >= 2 && m_oUserSeperatorList.Contains(oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] + 1) &&
                        SearchUserWord(oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 2], oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] + 1))
                        oCorrectedSeperatorList.Add(oCorrectedSeperatorList[oCorrectedSeperatorList.Count - 1] + 1);
                }
            }

            // From here on, the animation compares the marks with this list.
            m_oCorrectSeperatorList = oCorrectedSeperatorList;
        }

        /// <summary>
        /// Joins the letters from start to end inclusive, stopping at the end of the list, and asks
        /// the dictionary whether that word exists. Anything under 5 letters is rejected without a
        /// lookup, including an empty range where the start lies after the end.
        /// </summary>
        private bool SearchUserWord(int iStartCharacter, int iEndCharacter)
        {
            String strUserWord = "";
            for (int i = iStartCharacter; i <= iEndCharacter && i < m_oCharacterList.Count; i++)
                strUserWord += m_oCharacterList[i];

            if (strUserWord.Length >= 5)
            {
                if (ArenaLoader.doesVocableExist(strUserWord))
                    return true;
            }

            return false;
        }

        public override string getHelpPage()
        {
            return ("22");
        }

        #region ---------------- Designercode --------------------

        /// <summary>
        /// Letter states sent to the control as numbers: LIGHTCOLORED and DARKCOLORED alternate
        /// between words, MIXEDCOLORED marks a separator, and the WRONG_, RIGHT_ and NOKLICK_
        /// values tag marks during the check.
        /// </summary>
        enum CharacterState
        {
            LIGHTCOLORED = 1,
            DARKCOLORED = 2,
            MIXEDCOLORED = 3,
            WRONG_LIGHTCOLORED = 4,
            WRONG_DARKCOLORED = 5,
            WRONG_MIXEDCOLORED = 6,
            RIGHT_LIGHTCOLORED = 7,
            RIGHT_DARKCOLORED = 8,
            RIGHT_MIXEDCOLORED = 9,
            NOKLICK_LIGHTCOLORED = 10,
            NOKLICK_DARKCOLORED = 11,
            NOKLICK_MIXEDCOLORED = 12,
            CURRENTCHARACTER = 13
        }

        /// <summary>
        /// Disposes the designer container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Called from the constructor before the control events are wired.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "WordlineForm";
        }
        #endregion
    }
}
