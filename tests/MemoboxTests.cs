/*
 * The Memobox jobs, from the program's start as its user reaches them: open the Memobox, learn
 * and test its vocables, and the home screen's gate when it holds 25 vocables. The cards are
 * read from what the program sends into the movie.
 */
using System;
using Xunit;

namespace Priderex.MemoduxPlus.Tests
{
    public class MemoboxTests
    {
        /// <summary>Puts the vocable into Anna's memobox for the lesson with that number.</summary>
        private static void AddToMemobox(string strDatabase, string strVocable, int iLesson)
        {
            TestDatabase.Execute(strDatabase, "INSERT INTO MEMOBOX (USERID, VOCABLEID, LESSONID) SELECT U.ID, V.ID, L.ID FROM USERS U, VOCABLE V, LESSON L "
                + "WHERE U.NAME = 'Anna' AND V.WORD = @p0 AND L.LESSONNUMBER = @p1", strVocable, iLesson);
        }

        /// <summary>Whether each German word of the card text is one of the vocable's, taught in a lesson its memobox rows name.</summary>
        private static bool IsTaughtInItsLessons(string strDatabase, string strVocable, string strGerman)
        {
            foreach (string strWord in strGerman.Split(','))
            {
                if (TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM MEMOBOX M JOIN VOCABLE V ON V.ID = M.VOCABLEID JOIN TRANSLATION T ON T.VOCABLEID = V.ID "
                    + "JOIN TRANS2LES TL ON TL.TRANSLATIONID = T.ID AND TL.LESSONID = M.LESSONID JOIN SENSE2WORD SW ON SW.SENSEID = T.SENSEID "
                    + "JOIN GERMANWORD G ON G.ID = SW.GERMANWORDID WHERE V.WORD = @p0 AND G.WORD = @p1", strVocable, strWord.Trim()) == 0) return false;
            }
            return true;
        }

        /// <summary>Starts the program on the database with Anna logged in, opens the Memobox from the menu bar and starts its game of the page strForm.</summary>
        private static ProgramDriver StartGame(string strDatabase, string strForm)
        {
            return GeneralJobsTests.LoggedIn(strDatabase, "", oProgram =>
            {
                Assert.Null(oProgram.FlashIn("Menubar", "ShowMemobox"));
                Assert.Equal("MemoboxNavForm", oProgram.Page());
                Assert.Null(oProgram.Flash("Memobox", strForm, "startGame"));
                Assert.Equal(strForm, oProgram.Page());
            });
        }

        [Fact]
        public void OpenMemobox()
        {
            string strDatabase = TestDatabase.CreateWithAnna("", false, 1);
            using (ProgramDriver oProgram = GeneralJobsTests.LoggedIn(strDatabase, ""))
            {
                Assert.Equal("Die Memobox ist leer.", oProgram.FlashIn("Menubar", "ShowMemobox"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("MainNavigationForm", oProgram.Page());

                AddToMemobox(strDatabase, "vocare", 2);
                Assert.Null(oProgram.FlashIn("Menubar", "ShowMemobox"));
                Assert.Equal("MemoboxNavForm", oProgram.Page());
                Assert.Null(oProgram.Flash("", "", "navBack"));
                Assert.Equal("MainNavigationForm", oProgram.Page());
            }
        }

        [Fact]
        public void LearnMemobox()
        {
            string strDatabase = TestDatabase.CreateWithAnna("", false, 1);
            // vocare twice, for the meaning of lesson 2 and for that of lesson 4
            AddToMemobox(strDatabase, "vocare", 2);
            AddToMemobox(strDatabase, "vocare", 4);
            AddToMemobox(strDatabase, "amicus", 1);
            using (ProgramDriver oProgram = StartGame(strDatabase, "MemoboxLearningForm"))
            {
                // paused, the cards move on only by forward
                Assert.Null(oProgram.Flash("", "", "pause"));

                // DisplayWord(vocable, vocables, translation, translations, word), a second later DisplayTranslation(translations, ...)
                string strCards = "";
                string[] strCard;
                do
                {
                    strCard = oProgram.NextSent("DisplayWord");
                    string strTranslation = oProgram.NextSent("DisplayTranslation")[0];
                    Assert.True(IsTaughtInItsLessons(strDatabase, strCard[4], strTranslation), strCard[4] + ": " + strTranslation);
                    strCards += " " + strCard[4] + " " + strCard[2] + "/" + strCard[3];
                    Assert.Null(oProgram.Flash("", "", "forward"));
                }
                while (strCard[0] != strCard[1] || strCard[2] != strCard[3]);
                Assert.Equal("2", strCard[1]);
                Assert.Contains(" vocare 1/2 vocare 2/2", strCards);
                Assert.Contains(" amicus 1/1", strCards);

                Assert.Null(oProgram.Flash("Memobox", "MemoboxNavForm", "end"));
                Assert.Equal("MemoboxNavForm", oProgram.Page());
                Assert.Equal(3, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM MEMOBOX"));
            }
        }

        [Fact]
        public void TestMemobox()
        {
            string strDatabase = TestDatabase.CreateWithAnna("", false, 1);
            AddToMemobox(strDatabase, "vocare", 4);
            AddToMemobox(strDatabase, "amicus", 1);
            using (ProgramDriver oProgram = StartGame(strDatabase, "MemoboxTestingForm"))
            {
                // the first vocable right, the second wrong, right after help: DisplayWord(question, questions, translation, translations, word, ...)
                string strRight = oProgram.NextSent("DisplayWord")[4];
                Assert.Null(oProgram.Flash("", "", "checkanswer", strRight == "vocare" ? "nennen" : "Freund"));
                Assert.Equal("true", oProgram.NextSent("DisplayAnswer")[1]);
                string strWrong = oProgram.NextSent("DisplayWord")[4];
                Assert.NotEqual(strRight, strWrong);
                Assert.Equal("Hilfe anzeigen?", oProgram.Flash("", "", "help"));
                Assert.Null(oProgram.Answer(true));
                Assert.Null(oProgram.Flash("", "", "checkanswer", strWrong == "vocare" ? "nennen" : "Freund"));
                string[] strAnswer = oProgram.NextSent("DisplayAnswer");
                Assert.True(IsTaughtInItsLessons(strDatabase, strWrong, strAnswer[0]), strWrong + ": " + strAnswer[0]);

                // title, right, wrong, not asked, left in the memobox
                Assert.Equal(new[] { "Latein mit Freude - Memobox", "1", "1", "0", "1" }, oProgram.NextSent("DisplayAnalysis"));
                Assert.Equal("MemoboxTestingAnalysisForm", oProgram.Page());
                Assert.Equal(strWrong, TestDatabase.Execute(strDatabase, "SELECT V.WORD FROM MEMOBOX M JOIN VOCABLE V ON V.ID = M.VOCABLEID"));
                Assert.Null(oProgram.Flash("Memobox", "MemoboxNavForm", "end"));
                Assert.Equal("MemoboxNavForm", oProgram.Page());

                // the last one right: the Memobox is left for home
                Assert.Null(oProgram.Flash("Memobox", "MemoboxTestingForm", "startGame"));
                Assert.Equal(strWrong, oProgram.NextSent("DisplayWord")[4]);
                Assert.Null(oProgram.Flash("", "", "checkanswer", strWrong == "vocare" ? "nennen" : "Freund"));
                Assert.Equal(new[] { "Latein mit Freude - Memobox", "1", "0", "0", "0" }, oProgram.NextSent("DisplayAnalysis"));
                Assert.Equal(0, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM MEMOBOX"));
                Assert.Equal("Memobox verlassen", oProgram.Flash("Memobox", "MemoboxNavForm", "end"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("MainNavigationForm", oProgram.Page());
            }
        }

        [Fact]
        public void FullMemoboxGatesTheAreas()
        {
            string strDatabase = TestDatabase.CreateWithAnna("", false, 1);
            using (ProgramDriver oProgram = GeneralJobsTests.LoggedIn(strDatabase, ""))
            {
                // a vocabulary test over lessons 1 to 5 ended at once, its vocables put in the memobox
                ScholaVocabularyTests.OpenScholaWithLessonsUpTo(oProgram, 5);
                Assert.Null(oProgram.Flash("Schola", "TestingForm", "startGame"));
                oProgram.NextSent("DisplayWord");
                Assert.Equal("Vokabeln in Memobox übernehmen?", oProgram.Flash("Schola", "ScholaTestingAnalysisForm", "navForward"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("25", oProgram.NextSent("DisplayAnalysis")[4]);

                // 25 vocables, each with the lessons up to 5 that teach it
                Assert.Equal(25, TestDatabase.Count(strDatabase, "SELECT COUNT(DISTINCT VOCABLEID) FROM MEMOBOX"));
                const string TAUGHT_UP_TO_5 = "SELECT DISTINCT T.VOCABLEID, TL.LESSONID FROM TRANSLATION T JOIN TRANS2LES TL ON TL.TRANSLATIONID = T.ID JOIN LESSON L ON L.ID = TL.LESSONID WHERE L.LESSONNUMBER <= 5";
                int iRows = TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM (" + TAUGHT_UP_TO_5 + ") X WHERE X.VOCABLEID IN (SELECT VOCABLEID FROM MEMOBOX)");
                Assert.Equal(iRows, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM MEMOBOX"));
                Assert.Equal(iRows, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM MEMOBOX M WHERE EXISTS (SELECT 1 FROM (" + TAUGHT_UP_TO_5 + ") X WHERE X.VOCABLEID = M.VOCABLEID AND X.LESSONID = M.LESSONID)"));

                // the analysis, then every area chosen on the home screen, lead to the Memobox
                Assert.Equal("Die Memobox ist voll.", oProgram.Flash("Schola", "ScholaNavForm", "end"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("MemoboxNavForm", oProgram.Page());
                Assert.Null(oProgram.FlashIn("Menubar", "ShowHome"));
                Assert.Equal("MainNavigationForm", oProgram.Page());
                Assert.Equal("Die Memobox ist voll.", oProgram.Flash("Ludus", "LudusNavForm", "navForward"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("MemoboxNavForm", oProgram.Page());
            }
        }
    }
}
