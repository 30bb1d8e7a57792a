/*
 * Schola's vocabulary jobs with lessons 1 and 2 selected, from the program's start as its user
 * reaches them: learn vocabulary (flash cards) and test vocabulary (answers, memobox, analysis).
 * The cards are read from what the program sends into the movie.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Priderex.MemoduxPlus.Tests
{
    public class ScholaVocabularyTests
    {
        /// <summary>Selects the lessons up to iMaxLesson in the lesson picker and opens Schola from the home screen.</summary>
        internal static void OpenScholaWithLessonsUpTo(ProgramDriver oProgram, int iMaxLesson)
        {
            for (int i = 2; i <= iMaxLesson; i++) Assert.Null(oProgram.FlashIn("Pensum", "select", i.ToString()));
            Assert.Null(oProgram.Flash("Schola", "ScholaNavForm", "navForward"));
            Assert.Equal("ScholaNavForm", oProgram.Page());
        }

        /// <summary>Starts the program with Anna logged in, selects lessons 1 and 2 and starts the Schola game of the page strForm.</summary>
        private static ProgramDriver StartGame(string strForm)
        {
            return GeneralJobsTests.LoggedIn(TestDatabase.CreateWithAnna("", false, 1), "", oProgram =>
            {
                OpenScholaWithLessonsUpTo(oProgram, 2);
                Assert.Null(oProgram.Flash("Schola", strForm, "startGame"));
                Assert.Equal(strForm, oProgram.Page());
            });
        }

        private const string TAUGHT = "FROM VOCABLE V JOIN TRANSLATION T ON T.VOCABLEID = V.ID JOIN TRANS2LES TL ON TL.TRANSLATIONID = T.ID JOIN LESSON L ON L.ID = TL.LESSONID ";

        /// <summary>How many translations of the vocable are taught in lessons 1 to iMaxLesson.</summary>
        internal static int TranslationsTaught(string strDatabase, string strVocable, int iMaxLesson)
        {
            return TestDatabase.Count(strDatabase, "SELECT COUNT(*) " + TAUGHT + "WHERE V.WORD = @p0 AND L.LESSONNUMBER <= @p1", strVocable, iMaxLesson);
        }

        /// <summary>Whether each German word of the card text ("word,  word  ") is one of the vocable's, taught in lessons 1 to iMaxLesson.</summary>
        internal static bool IsTaught(string strDatabase, string strVocable, string strGerman, int iMaxLesson)
        {
            return strGerman.Split(',').All(g => TestDatabase.Count(strDatabase, "SELECT COUNT(*) " + TAUGHT
                + "JOIN SENSE2WORD SW ON SW.SENSEID = T.SENSEID JOIN GERMANWORD G ON G.ID = SW.GERMANWORDID WHERE V.WORD = @p0 AND G.WORD = @p1 AND L.LESSONNUMBER <= @p2",
                strVocable, g.Trim(), iMaxLesson) > 0);
        }

        /// <summary>A German word of the vocable taught in lessons 1 to iMaxLesson.</summary>
        internal static string RightAnswer(string strDatabase, string strVocable, int iMaxLesson)
        {
            return (string)TestDatabase.Execute(strDatabase, "SELECT FIRST 1 G.WORD " + TAUGHT
                + "JOIN SENSE2WORD SW ON SW.SENSEID = T.SENSEID JOIN GERMANWORD G ON G.ID = SW.GERMANWORDID WHERE V.WORD = @p0 AND L.LESSONNUMBER <= @p1", strVocable, iMaxLesson);
        }

        [Fact]
        public void LearnVocabulary()
        {
            using (ProgramDriver oProgram = StartGame("LearningForm"))
            {
                string strDatabase = oProgram.Database;
                // paused, the cards move on only by forward
                Assert.Null(oProgram.Flash("", "", "pause"));

                // every card of every vocable taught in lesson 1 or 2, one translation a card
                int iVocables = TestDatabase.Count(strDatabase, "SELECT COUNT(DISTINCT V.ID) " + TAUGHT + "WHERE L.LESSONNUMBER <= 2 AND V.CAVE <> 'unübersetzte Fragepartikel'");
                HashSet<string> oVocables = new HashSet<string>();
                string[] strCard;
                do
                {
                    // DisplayWord(vocable, vocables, translation, translations, word), a second later DisplayTranslation(translations, ...)
                    strCard = oProgram.NextSent("DisplayWord");
                    string strVocable = strCard[4];
                    oVocables.Add(strVocable);
                    Assert.Equal(iVocables.ToString(), strCard[1]);
                    Assert.Equal(TranslationsTaught(strDatabase, strVocable, 2).ToString(), strCard[3]);
                    string strTranslation = oProgram.NextSent("DisplayTranslation")[0];
                    Assert.True(IsTaught(strDatabase, strVocable, strTranslation, 2), strVocable + ": " + strTranslation);
                    Assert.Null(oProgram.Flash("", "", "forward"));
                }
                while (strCard[0] != strCard[1] || strCard[2] != strCard[3]);
                Assert.Equal(iVocables, oVocables.Count);
                Assert.Equal(new string[0], oProgram.NextSent("SetAndDisablePause"));

                Assert.Null(oProgram.Flash("Schola", "ScholaNavForm", "end"));
                Assert.Equal("ScholaNavForm", oProgram.Page());
            }
        }

        [Fact]
        public void TestVocabulary()
        {
            using (ProgramDriver oProgram = StartGame("TestingForm"))
            {
                string strDatabase = oProgram.Database;

                // DisplayWord(question, questions, translation, translations, word, ...), DisplayAnswer(solution, right, sound):
                // one vocable answered right, one wrong, the others skipped until vocare, answered with a meaning taught in lesson 4
                string strRight = null, strWrong = null;
                int iAnswered = 0;
                while (iAnswered < 3)
                {
                    string[] strCard = oProgram.NextSent("DisplayWord");
                    string strVocable = strCard[4];
                    Assert.Equal((iAnswered + 1).ToString(), strCard[0]);
                    Assert.Equal(TranslationsTaught(strDatabase, strVocable, 2).ToString(), strCard[3]);
                    string strAnswer;
                    if (strVocable == "vocare") strAnswer = "nennen";
                    else if (strRight == null)
                    {
                        strRight = strVocable;
                        strAnswer = RightAnswer(strDatabase, strVocable, 2);
                    }
                    else if (strWrong == null)
                    {
                        strWrong = strVocable;
                        strAnswer = "Kuckuck";
                    }
                    else
                    {
                        Assert.Null(oProgram.Flash("", "", "skip"));
                        continue;
                    }
                    iAnswered++;
                    Assert.Null(oProgram.Flash("", "", "checkanswer", strAnswer));
                    string[] strSolution = oProgram.NextSent("DisplayAnswer");
                    Assert.True(IsTaught(strDatabase, strVocable, strSolution[0], 2), strVocable + ": " + strSolution[0]);
                    Assert.Equal(strVocable == strWrong ? "false" : "true", strSolution[1]);
                }

                // one of a single translation answered right after help counts wrong
                string[] strNext = oProgram.NextSent("DisplayWord");
                while (strNext[3] != "1")
                {
                    Assert.Null(oProgram.Flash("", "", "skip"));
                    strNext = oProgram.NextSent("DisplayWord");
                }
                string strHelped = strNext[4];
                Assert.Equal("Hilfe anzeigen?", oProgram.Flash("", "", "help"));
                Assert.Null(oProgram.Answer(true));
                Assert.Null(oProgram.Flash("", "", "checkanswer", RightAnswer(strDatabase, strHelped, 2)));
                Assert.Equal("true", oProgram.NextSent("DisplayAnswer")[1]);

                // ending early, while that answer shows: the vocables not asked stay out of the memobox
                Assert.Equal("Vokabeln in Memobox übernehmen?", oProgram.Flash("Schola", "ScholaTestingAnalysisForm", "navForward"));
                Assert.Null(oProgram.Answer(false));
                Assert.Equal("ScholaTestingAnalysisForm", oProgram.Page());
                int iVocables = TestDatabase.Count(strDatabase, "SELECT COUNT(DISTINCT V.ID) " + TAUGHT + "WHERE L.LESSONNUMBER <= 2 AND V.CAVE <> 'unübersetzte Fragepartikel'");
                // lessons, right, wrong, not asked, put in the memobox
                Assert.Equal(new[] { "Lektionen 1, 2", "2", "2", (iVocables - 4).ToString(), "2" }, oProgram.NextSent("DisplayAnalysis"));

                // the wrong vocable and the one answered after help alone are in the memobox, once for each lesson up to 2 that teaches it
                int iLessons = TestDatabase.Count(strDatabase, "SELECT COUNT(DISTINCT L.ID) " + TAUGHT + "WHERE V.WORD = @p0 AND L.LESSONNUMBER <= 2", strWrong);
                int iHelpedLessons = TestDatabase.Count(strDatabase, "SELECT COUNT(DISTINCT L.ID) " + TAUGHT + "WHERE V.WORD = @p0 AND L.LESSONNUMBER <= 2", strHelped);
                Assert.Equal(iLessons + iHelpedLessons, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM MEMOBOX"));
                Assert.Equal(iLessons, TestDatabase.Count(strDatabase, "SELECT COUNT(*) FROM MEMOBOX M JOIN VOCABLE V ON V.ID = M.VOCABLEID JOIN LESSON L ON L.ID = M.LESSONID "
                    + "WHERE V.WORD = @p0 AND L.LESSONNUMBER <= 2 AND EXISTS (SELECT 1 FROM TRANSLATION T JOIN TRANS2LES TL ON TL.TRANSLATIONID = T.ID WHERE T.VOCABLEID = V.ID AND TL.LESSONID = L.ID)", strWrong));

                Assert.Null(oProgram.Flash("Schola", "ScholaNavForm", "end"));
                Assert.Equal("ScholaNavForm", oProgram.Page());
            }
        }
    }
}
