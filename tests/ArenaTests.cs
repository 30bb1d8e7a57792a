/*
 * The Arena jobs, each from the program's start as its user reaches it: "Eins aus Vier", Coin,
 * inflect on time and the highscores. The games run timers; the tests play them as a user does
 * and wait for the next card. What a card shows is what the page sends into its movie: the
 * stand-in movie keeps nothing, so the tests read the values the page hands to it (Field).
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xunit;

namespace Priderex.MemoduxPlus.Tests
{
    public class ArenaTests
    {
        /// <summary>Opens the Arena from the home screen.</summary>
        private static void OpenArena(ProgramDriver oProgram)
        {
            Assert.Null(oProgram.Flash("Arena", "ArenaNavForm", "navForward"));
            Assert.Equal("ArenaNavForm", oProgram.Page());
        }

        /// <summary>Waits, as a user does, until the page's value at strPath differs from oOld (a game's pause timer shows the next card).</summary>
        private static object WaitForChange(ProgramDriver oProgram, string strPath, object oOld)
        {
            Stopwatch oWatch = Stopwatch.StartNew();
            while (oWatch.Elapsed.TotalSeconds < 20)
            {
                object oValue = oProgram.Field(strPath);
                if (!Equals(oValue, oOld)) return oValue;
                Thread.Sleep(100);
            }
            throw new TimeoutException(strPath + " stayed " + oOld);
        }

        /// <summary>Waits until the page strPage is on screen, as after a game's last pause.</summary>
        private static void WaitForPage(ProgramDriver oProgram, string strPage)
        {
            Stopwatch oWatch = Stopwatch.StartNew();
            while (oProgram.Page() != strPage)
            {
                if (oWatch.Elapsed.TotalSeconds > 20) throw new TimeoutException(strPage + " did not open, " + oProgram.Page() + " is on screen");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The Coin card on screen shows two different forms (by their FORMID) of one vocable taught up to lesson 2, the
        /// one just moved to the end of the queue, with two different codes; answers it right or wrong.
        /// </summary>
        private static void PlayCoinCard(ProgramDriver oProgram, bool bRight)
        {
            string strVocable = ((string[])oProgram.Field("m_oRandomizedVocabels[].getVocable")).Last();
            string[] strCodes = { (string)oProgram.Field("m_oUpperFlection.Formcode"), (string)oProgram.Field("m_oLowerFlection.Formcode") };
            string[] strForms = { (string)oProgram.Field("m_oUpperFlection.Flection"), (string)oProgram.Field("m_oLowerFlection.Flection") };
            int[] iFormIds = { (int)oProgram.Field("m_oUpperFlection.m_oVwArenaCoinFlectionEntity.Formid"), (int)oProgram.Field("m_oLowerFlection.m_oVwArenaCoinFlectionEntity.Formid") };
            Assert.NotEqual(strCodes[0], strCodes[1]);
            Assert.NotEqual(iFormIds[0], iFormIds[1]);
            for (int i = 0; i < 2; i++)
            {
                Assert.True(TestDatabase.Count(oProgram.Database, "SELECT COUNT(*) FROM COMPLETEFORM CF JOIN VOCABLE V ON V.ID = CF.VOCABLEID JOIN CF2LES CL ON CL.COMPLETEFORMID = CF.ID "
                    + "WHERE V.WORD = @p0 AND CF.WORD = @p1 AND CF.FORMID = @p2 AND CL.LESSONNUMBER <= 2 "
                    + "AND EXISTS (SELECT 1 FROM VW_VOCABLE_LESSON VL WHERE VL.VOCABLEID = V.ID AND VL.LESSONNUMBER <= 2)", strVocable, strForms[i], iFormIds[i]) > 0, strVocable + ": " + strCodes[i] + " " + strForms[i]);
            }
            Assert.Null(oProgram.Flash("", "", "checkAnswer", " " + strForms[0].ToUpper(), bRight ? strForms[1] : "falsch"));
        }

        [Fact]
        public void OneFromFour()
        {
            string strDatabase = TestDatabase.CreateWithAnna("", false, 1);
            using (ProgramDriver oProgram = GeneralJobsTests.LoggedIn(strDatabase, ""))
            {
                OpenArena(oProgram);
                Assert.Null(oProgram.Flash("Arena", "DoubleSliderSettingForm", "startOneFromFour"));
                int iVocables = TestDatabase.Count(strDatabase, "SELECT COUNT(DISTINCT VOCABLEID) FROM VW_ARENA WHERE LESSONNUMBER = 1");
                // all vocables of lesson 1, 60 seconds each
                Assert.Null(oProgram.Flash("Arena", "OneFromFourForm", "startLesson", "60", iVocables.ToString()));
                Assert.Equal("OneFromFourForm", oProgram.Page());
                string[] strWords = (string[])oProgram.Field("m_oRandomizeVocabels[].getWord");
                Assert.Equal(iVocables, strWords.Distinct().Count());
                Assert.Null(oProgram.Flash("", "", "animationEnds"));

                // every question but the last: the first answered wrong, the others right
                for (int iQuestion = 1; iQuestion < iVocables; iQuestion++)
                {
                    if (iQuestion > 1) WaitForChange(oProgram, "m_iCounter", iQuestion - 1);
                    Assert.Equal(iQuestion, oProgram.Field("m_iCounter"));
                    // the card: the vocable and four different German words, the right one of them a meaning of it
                    Assert.Equal(strWords[iQuestion - 1], oProgram.Field("m_strQuestion"));
                    string[] strAnswers = (string[])oProgram.Field("m_aAnswers");
                    Assert.Equal(4, strAnswers.Where(a => !string.IsNullOrEmpty(a)).Distinct().Count());
                    int iRight = (int)oProgram.Field("m_iRightAnswer");
                    Assert.Equal(1, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM VW_ARENA_GW G JOIN VOCABLE V ON V.ID = G.VOCABLEID WHERE V.WORD = @p0 AND G.WORD = @p1 AND G.LESSONNUMBER = 1",
                        strWords[iQuestion - 1], strAnswers[iRight - 1]));
                    int iAnswer = iQuestion == 1 ? iRight % 4 + 1 : iRight;
                    Assert.Null(oProgram.Flash("", "", "checkAnswer", iAnswer.ToString()));
                }
                // the user ends during the pause after the last answer: the unworked last vocable
                // goes into the memobox with the wrong one, not the one just answered right
                Assert.Equal("Vokabeln in Memobox übernehmen?", oProgram.Flash("", "", "navForward"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal(new[] { strWords[0], strWords[iVocables - 1] }.OrderBy(w => w),
                    Enumerable.Range(0, iVocables).Where(i => TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM MEMOBOX M JOIN VOCABLE V ON V.ID = M.VOCABLEID WHERE V.WORD = @p0", strWords[i]) > 0)
                        .Select(i => strWords[i]).OrderBy(w => w));
                Assert.Equal(iVocables - 2, TestDatabase.Count(strDatabase, "SELECT CORRECTANSWERS FROM HIGHSCORE WHERE EXERCISETYPE = 1 AND NAME = 'Anna' AND LESSONSTRING = '1' AND INCORRECTANSWERS = 1 AND NOTANSWERED = 1"));
                // the only entry is in the top ten: the highscores come first, then the analysis
                Assert.Equal("HighscoreForm", oProgram.Page());
                Assert.Null(oProgram.Flash("", "", "end"));
                Assert.Equal("ArenaAnalysisWithTimeForm", oProgram.Page());
                Assert.Null(oProgram.Flash("", "", "end"));
                Assert.Equal("ArenaNavForm", oProgram.Page());

                // a round with no right answer writes no highscore row
                Assert.Null(oProgram.Flash("Arena", "DoubleSliderSettingForm", "startOneFromFour"));
                Assert.Null(oProgram.Flash("Arena", "OneFromFourForm", "startLesson", "60", "1"));
                Assert.Null(oProgram.Flash("", "", "animationEnds"));
                int iWrong = (int)oProgram.Field("m_iRightAnswer") % 4 + 1;
                Assert.Null(oProgram.Flash("", "", "checkAnswer", iWrong.ToString()));
                WaitForPage(oProgram, "ArenaAnalysisWithTimeForm");
                Assert.Equal(1, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM HIGHSCORE"));
            }
        }

        [Fact]
        public void Coin()
        {
            string strDatabase = TestDatabase.CreateWithAnna("", false, 1, 2);
            using (ProgramDriver oProgram = GeneralJobsTests.LoggedIn(strDatabase, ""))
            {
                OpenArena(oProgram);
                Assert.Null(oProgram.Flash("Arena", "LearnCoinLessonsNavForm", "startCoin"));
                Assert.Equal("LearnCoinLessonsNavForm", oProgram.Page());
                Assert.Null(oProgram.Flash("Arena", "DoubleSliderSettingForm", "startLessonSlider", "CoinForm", "LearnSubstantiv"));
                Assert.Null(oProgram.Flash("Arena", "CoinForm", "startLesson", "40", "2"));
                Assert.Equal("CoinForm", oProgram.Page());
                // a right card, then a wrong one, of nouns
                for (int iCard = 1; iCard <= 2; iCard++)
                {
                    if (iCard > 1) WaitForChange(oProgram, "m_iCounter", iCard - 1);
                    PlayCoinCard(oProgram, iCard == 1);
                }
                Assert.Equal(1, oProgram.Field("m_iCounterRightAnswers"));
                Assert.Equal(1, oProgram.Field("m_iCounterWrongAnswers"));
                WaitForPage(oProgram, "HighscoreForm");
                Assert.Equal(1, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM HIGHSCORE WHERE EXERCISETYPE = 2 AND NAME = 'Anna' AND LESSONSTRING = '1, 2' AND CORRECTANSWERS = 1 AND INCORRECTANSWERS = 1 AND NOTANSWERED = 0"));

                // verbs with the most cards the slider offers, every card answered right to the end
                Assert.Null(oProgram.Flash("", "", "end"));
                Assert.Null(oProgram.Flash("", "", "end"));
                Assert.Equal("ArenaNavForm", oProgram.Page());
                Assert.Null(oProgram.Flash("Arena", "LearnCoinLessonsNavForm", "startCoin"));
                Assert.Null(oProgram.Flash("Arena", "DoubleSliderSettingForm", "startLessonSlider", "CoinForm", "LearnVerb"));
                string strMaxCount = oProgram.Sent("InitSliderPage").Last()[4];
                Assert.Null(oProgram.Flash("Arena", "CoinForm", "startLesson", "40", strMaxCount));
                for (int iCard = 1; iCard <= int.Parse(strMaxCount); iCard++)
                {
                    if (iCard > 1) WaitForChange(oProgram, "m_iCounter", iCard - 1);
                    PlayCoinCard(oProgram, true);
                }
                WaitForPage(oProgram, "HighscoreForm");
                Assert.Equal(1, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM HIGHSCORE WHERE EXERCISETYPE = 2 AND NAME = 'Anna' AND LESSONSTRING = '1, 2' AND CORRECTANSWERS = @p0 AND INCORRECTANSWERS = 0 AND NOTANSWERED = 0", int.Parse(strMaxCount)));
            }
        }

        [Fact]
        public void InflectOnTime()
        {
            string strDatabase = TestDatabase.CreateWithAnna("", false, 1, 2, 3);
            using (ProgramDriver oProgram = GeneralJobsTests.LoggedIn(strDatabase, ""))
            {
                OpenArena(oProgram);
                Assert.Null(oProgram.Flash("Arena", "SelectInflectTimeForm", "startInflect"));
                Assert.Equal("SelectInflectTimeForm", oProgram.Page());
                Assert.Null(oProgram.Flash("Arena", "DoubleSliderSettingForm", "navForwardParam", "Pronomen"));
                Assert.Null(oProgram.Flash("Arena", "InflectTimeForm", "startLesson", "120", "2"));
                Assert.Equal("InflectTimeForm", oProgram.Page());

                // the first table: the cells to fill are the pronoun's forms taught up to lesson 3
                string strVocable = (string)oProgram.Field("m_oCurrentVocable.getVocable");
                string[] strValues = (string[])oProgram.Field("m_oRowElementList[].FlectionValue");
                string[] strLearn = (string[])oProgram.Field("m_oRowElementList[].IsLearnFlection");
                int[] aCells = Enumerable.Range(0, 12).Where(i => strLearn[i] == "True").ToArray();
                Assert.Equal(TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM COMPLETEFORM CF JOIN VOCABLE V ON V.ID = CF.VOCABLEID JOIN CF2LES CL ON CL.COMPLETEFORMID = CF.ID "
                    + "WHERE V.WORD = @p0 AND CL.LESSONNUMBER <= 3", strVocable), aCells.Length);
                // a cell wrong twice, then every cell right; the next table follows
                string strFirstCell = (aCells[0] / 2 + 1).ToString() + (aCells[0] % 2 + 1);
                Assert.Null(oProgram.Flash("", "", "checkAnswer", strFirstCell.Substring(0, 1), strFirstCell.Substring(1), "falsch"));
                Assert.Null(oProgram.Flash("", "", "checkAnswer", strFirstCell.Substring(0, 1), strFirstCell.Substring(1), "falscher"));
                Assert.Equal(new[] { strFirstCell }, oProgram.Field("m_strWrongAnswers"));
                foreach (int iCell in aCells)
                {
                    Assert.Null(oProgram.Flash("", "", "checkAnswer", (iCell / 2 + 1).ToString(), (iCell % 2 + 1).ToString(), strValues[iCell].ToUpper() + " "));
                }
                Assert.Empty((string[])oProgram.Field("m_strWrongAnswers"));
                Assert.Equal(1, oProgram.Field("m_iCorrectAnswers"));
                WaitForChange(oProgram, "m_iCurrentFormCount", 1);

                // the second table: the solution shown counts it wrong; next ends the game
                Assert.Equal("Lösung anzeigen", oProgram.Flash("", "", "showResult"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal(1, oProgram.Field("m_iWrongAnswers"));
                Assert.Null(oProgram.Flash("", "", "next"));
                Assert.Equal("HighscoreForm", oProgram.Page());
                Assert.Equal(1, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM HIGHSCORE WHERE EXERCISETYPE = 3 AND NAME = 'Anna' AND LESSONSTRING = '1, 2, 3' AND CORRECTANSWERS = 1 AND INCORRECTANSWERS = 1 AND NOTANSWERED = 0"));
            }
        }

        [Fact]
        public void Highscores()
        {
            string strDatabase = TestDatabase.CreateWithAnna("", false, 1);
            // ten "Eins aus Vier" results in the order the list shows them: the rate of right
            // answers (cut to whole percent), then less time per answered question, then the later date
            object[][] oResults =
            {
                new object[] { "Pos01", 9, 1, 0, 40, new DateTime(2026, 1, 1) },
                new object[] { "Pos02", 9, 0, 1, 45, new DateTime(2026, 3, 1) },
                new object[] { "Pos03", 9, 1, 0, 50, new DateTime(2026, 2, 1) },
                new object[] { "Pos04", 8, 2, 0, 10, new DateTime(2026, 1, 1) },
                new object[] { "Pos05", 3, 1, 0, 4, new DateTime(2026, 1, 1) },
                new object[] { "Pos06", 7, 3, 0, 100, new DateTime(2026, 1, 1) },
                new object[] { "Pos07", 2, 1, 0, 30, new DateTime(2026, 1, 1) },
                new object[] { "Pos08", 13, 7, 0, 10, new DateTime(2026, 1, 1) },
                new object[] { "Pos09", 3, 7, 0, 10, new DateTime(2026, 1, 1) },
                new object[] { "Pos10", 1, 9, 0, 10, new DateTime(2026, 1, 1) },
            };
            foreach (int i in new[] { 6, 2, 9, 0, 4, 1, 8, 3, 7, 5 })
            {
                TestDatabase.Execute(strDatabase, "INSERT INTO HIGHSCORE (ID, NAME, LESSONSTRING, EXERCISETYPE, DATETIME, CORRECTANSWERS, INCORRECTANSWERS, NOTANSWERED, DURATION) "
                    + "VALUES (GEN_ID(HIGHSCORE_ID_INC, 1), @p0, '1', 1, @p5, @p1, @p2, @p3, @p4)", oResults[i]);
            }
            string[] strSorted = oResults.Select(o => (string)o[0]).ToArray();
            using (ProgramDriver oProgram = GeneralJobsTests.LoggedIn(strDatabase, ""))
            {
                OpenArena(oProgram);
                Assert.Null(oProgram.Flash("Arena", "HighscoreForm", "startHighscore"));
                Assert.Equal("HighscoreForm", oProgram.Page());
                Assert.Equal(strSorted, oProgram.Field("m_oOneFromFourList[].Name"));
                Assert.Null(oProgram.Flash("", "", "end"));
                Assert.Equal("ArenaNavForm", oProgram.Page());

                // a better eleventh result: the last one of the game is removed, the new one leads
                Assert.Null(oProgram.Flash("Arena", "DoubleSliderSettingForm", "startOneFromFour"));
                Assert.Null(oProgram.Flash("Arena", "OneFromFourForm", "startLesson", "60", "1"));
                Assert.Null(oProgram.Flash("", "", "animationEnds"));
                Assert.Null(oProgram.Flash("", "", "checkAnswer", oProgram.Field("m_iRightAnswer").ToString()));
                WaitForPage(oProgram, "HighscoreForm");
                Assert.Equal(new[] { "Anna" }.Concat(strSorted.Take(9)), oProgram.Field("m_oOneFromFourList[].Name"));
                Assert.Equal(10, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM HIGHSCORE WHERE EXERCISETYPE = 1"));
                Assert.Equal(0, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM HIGHSCORE WHERE NAME = 'Pos10'"));
                Assert.Null(oProgram.Flash("", "", "end"));
                Assert.Equal("ArenaAnalysisWithTimeForm", oProgram.Page());
            }
        }
    }
}
