/*
 * The Campus jobs, each from the program's start as its user reaches it: choose a topic, the
 * four-box drill, assigning words to three categories, word formation and counter couples.
 * What a page shows is what the program sends into its movie (the driver's record of the calls)
 * and the page's fields (Field).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Priderex.MemoduxPlus.Tests
{
    public class CampusTests
    {
        /// <summary>Starts the program with a user who has the given lesson selected, logs in and opens the Campus.</summary>
        private static ProgramDriver StartOnCampus(int iLesson)
        {
            return GeneralJobsTests.LoggedIn(TestDatabase.CreateWithAnna("", false, iLesson), "", oProgram =>
            {
                Assert.Null(oProgram.Flash("Campus", "CampusNavForm", "navForward"));
                Assert.Equal("CampusNavForm", oProgram.Page());
            });
        }

        /// <summary>Whether the sample course holds the form as a form of a noun.</summary>
        private static bool IsNounForm(ProgramDriver oProgram, string strForm)
        {
            return TestDatabase.Count(oProgram.Database,
                "SELECT COUNT(*) FROM COMPLETEFORM CF JOIN WORDCLASS WC ON WC.ID = CF.WORDCLASSID WHERE CF.WORD = @p0 AND WC.NAME = 'Substantiv'", strForm) > 0;
        }

        /// <summary>The next call of strFunction into the movie of the page on screen, as "Function(argument, ...)", items of arrays one by one.</summary>
        private static string Next(ProgramDriver oProgram, string strFunction)
        {
            return strFunction + "(" + string.Join(", ", oProgram.NextSent(strFunction)) + ")";
        }

        [Fact]
        public void ChooseTopic()
        {
            using (ProgramDriver oProgram = StartOnCampus(1))
            {
                Assert.Null(oProgram.Flash("Campus", "LearnCategoryLessonsNavForm", "navForward"));
                // lesson 1 teaches vocables of one thing field only
                Assert.Equal("Zu wenige Vokabeln.", oProgram.Flash("Campus", "SelectSubjectForm", "startLesson", "AttachObjectFields"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("LearnCategoryLessonsNavForm", oProgram.Page());

                Assert.Null(oProgram.Flash("Campus", "SelectSubjectForm", "startLesson", "LearnWordFields"));
                Assert.Equal("SelectSubjectForm", oProgram.Page());
                Assert.Equal(new[] { "Eigenschaften", "Gefühle" }, oProgram.Field("m_oIList[].Name"));

                // back to the Campus, where lesson 2 can be added
                Assert.Null(oProgram.Flash("", "", "end"));
                Assert.Null(oProgram.Flash("", "", "navBack"));
                Assert.Equal("CampusNavForm", oProgram.Page());
                Assert.Null(oProgram.FlashIn("Pensum", "select", "2"));
                Assert.Null(oProgram.Flash("Campus", "LearnCategoryLessonsNavForm", "navForward"));
                Assert.Null(oProgram.Flash("Campus", "SelectSubjectForm", "startLesson", "LearnWordFields"));
                Assert.Equal(new[] { "Eigenschaften", "Gefühle", "sprechen und rufen" }, oProgram.Field("m_oIList[].Name"));
            }
        }

        [Fact]
        public void FourBoxDrill()
        {
            // the German words of the word family rex up to lesson 6
            Dictionary<string, string[]> oGerman = new Dictionary<string, string[]>
            {
                { "rex", new[] { "König" } }, { "regina", new[] { "Königin" } },
                { "regnum", new[] { "Königreich", "Herrschaft" } }, { "regius", new[] { "königlich" } },
            };
            using (ProgramDriver oProgram = StartOnCampus(6))
            {
                Assert.Null(oProgram.Flash("Campus", "LearnCategoryLessonsNavForm", "navForward"));
                Assert.Null(oProgram.Flash("Campus", "SelectSubjectForm", "startLesson", "LearnWordFamilies"));
                string[] strFamilies = (string[])oProgram.Field("m_oIList[].Name");
                Assert.Null(oProgram.Flash("Campus", "ExerciseFourForm", "startLesson", "LearnWordFamilies", "Üben nach Wortfamilien", "true",
                    Array.IndexOf(strFamilies, "rex").ToString(), "", ""));
                Assert.Equal("ExerciseFourForm", oProgram.Page());

                // one page of four vocables, each box with one offered word that fits it
                string[] strWords = (string[])oProgram.Field("m_oWordList");
                string[] strOffered = (string[])oProgram.Field("m_oRandomSolutionList");
                Assert.Equal(oGerman.Keys.OrderBy(s => s), strWords.OrderBy(s => s));
                Assert.Equal(1, oProgram.Field("m_iNumberOfPages"));
                string[] strRight = strWords.Select(w => strOffered.Single(o => oGerman[w].Contains(o))).ToArray();

                Assert.Null(oProgram.Flash("", "", "checkanswer", strRight[1], strRight[0], strRight[2], strRight[3]));
                Assert.Equal("ShowRight(false, false, true, true, true)", Next(oProgram, "ShowRight"));
                // after the pause the page is shown again with the right boxes filled
                string strRedrawn = Next(oProgram, "DisplayWordAndTranslation");
                Assert.StartsWith("DisplayWordAndTranslation(true, " + strWords[0] + ", , " + strWords[1] + ", , " + strWords[2] + ", " + strRight[2] + ", " + strWords[3] + ", " + strRight[3] + ", ", strRedrawn);

                Assert.Null(oProgram.Flash("", "", "checkanswer", strRight));
                Assert.Equal("ActivateForwardButton(true, true)", Next(oProgram, "ActivateForwardButton"));

                Assert.Equal("Hilfe", oProgram.Flash("", "", "showhelp", "0"));
                Assert.Null(oProgram.FlashIn("Dialog", "close"));
                Assert.Equal("ExerciseFourForm", oProgram.Page());
            }
        }

        [Fact]
        public void AssignToCategories()
        {
            Dictionary<string, string[]> oFields = new Dictionary<string, string[]>
            {
                { "Eigenschaften", new[] { "bonus", "magnus", "felix", "regius" } },
                { "Gefühle", new[] { "amare", "amicitia", "felix", "amator" } },
                { "sprechen und rufen", new[] { "vocare", "convocare", "revocare", "invocare", "dicere", "laudare", "monere", "hortari" } },
            };
            using (ProgramDriver oProgram = StartOnCampus(6))
            {
                Assert.Null(oProgram.Flash("Campus", "LearnCategoryLessonsNavForm", "navForward"));
                Assert.Null(oProgram.Flash("Campus", "SelectSubjectForm", "startLesson", "AttachWordFields"));
                string[] strFields = (string[])oProgram.Field("m_oIList[].Name");
                Assert.Equal(oFields.Keys, strFields);
                Assert.Null(oProgram.Flash("Campus", "ExerciseAssignForm", "startLesson", "AttachWordFields", "Zuordnen von Wortfeldern", "false", "0", "1", "2"));
                Assert.Equal("ExerciseAssignForm", oProgram.Page());
                Assert.Equal(16, oProgram.Field("m_iNumberOfPages"));

                // the first word into a box it belongs to
                string strWord = (string)oProgram.Field("m_oAllVocableList.0.getWord");
                string strBox = (Array.FindIndex(strFields, f => oFields[f].Contains(strWord)) + 1).ToString();
                Assert.Null(oProgram.Flash("", "", "dropWord", strWord, "true", strBox, strWord));
                Assert.Equal("SetAssignmentStatus(" + strBox + ", true)", Next(oProgram, "SetAssignmentStatus"));

                // the next word, which the page now shows, into a box it does not belong to
                strWord = oProgram.Sent("DisplayWord").Last()[0];
                strBox = (Array.FindIndex(strFields, f => !oFields[f].Contains(strWord)) + 1).ToString();
                Assert.Null(oProgram.Flash("", "", "dropWord", strWord, "true", strBox, strWord));
                Assert.Equal("SetAssignmentStatus(" + strBox + ", false)", Next(oProgram, "SetAssignmentStatus"));
            }
        }

        [Fact]
        public void WordFormation()
        {
            Dictionary<string, string> oGerman = new Dictionary<string, string> { { "convocare", "versammeln" }, { "invocare", "anrufen" }, { "revocare", "zurückrufen" } };
            using (ProgramDriver oProgram = StartOnCampus(6))
            {
                Assert.Null(oProgram.Flash("Campus", "WordFormationLessonsNavForm", "navForward"));
                Assert.Null(oProgram.Flash("Campus", "SelectSubjectForm", "startLesson", "Wordformation"));
                Assert.Equal(new[] { "con-", "in-", "re-" }, oProgram.Field("m_oIList[].Name"));
                Assert.Null(oProgram.Flash("Campus", "ExerciseWordFormationForm", "startLesson", "Wordformation", "Wortbildung", "false", "0", "1", "2"));
                Assert.Equal("ExerciseWordFormationForm", oProgram.Page());

                string strWord = (string)oProgram.Field("m_oAllVocableList.0.getWord");
                Assert.Null(oProgram.Flash("", "", "checkanswer", "rufen"));
                Assert.Equal("SetTranslationStatus(false, true)", Next(oProgram, "SetTranslationStatus"));
                Assert.Null(oProgram.Flash("", "", "checkanswer", " " + oGerman[strWord].ToUpper() + " "));
                Assert.Equal("ActivateForwardButton(false, true)", Next(oProgram, "ActivateForwardButton"));

                // the next page shows another word of the three prefixes, split into prefix and base
                Assert.Null(oProgram.Flash("", "", "forward", "words"));
                string strNext = Next(oProgram, "DisplayNewWord");
                Assert.Matches(@"^DisplayNewWord\(Präfix, Wortbasis, (con|in|re)-, vocare, (convocare|invocare|revocare), false, True\)$", strNext);
                Assert.DoesNotContain(", " + strWord + ",", strNext);
            }
        }

        [Fact]
        public void CounterCouples()
        {
            using (ProgramDriver oProgram = StartOnCampus(6))
            {
                Assert.Null(oProgram.Flash("Campus", "LearnCounterCoupleLessonsForm", "navForward"));
                Assert.Null(oProgram.Flash("Campus", "SelectCounterCouplesForm", "startLesson", "WORDCLASSDIFFER"));
                Assert.Equal("SelectCounterCouplesForm", oProgram.Page());
                string[] strKinds = (string[])oProgram.Field("m_oSelectionList");
                Assert.Contains("Substantiv", strKinds);
                Assert.Contains("Verb", strKinds);

                // the pair chosen, then the number of forms
                Assert.Null(oProgram.Flash("Campus", "SelectFormCountForm", "startLesson", "Wortarten", Array.IndexOf(strKinds, "Substantiv").ToString(), Array.IndexOf(strKinds, "Verb").ToString()));
                Assert.Equal("SelectFormCountForm", oProgram.Page());
                Assert.Null(oProgram.Flash("Campus", "ExerciseCounterCouplesForm", "start", "4"));
                Assert.Equal("ExerciseCounterCouplesForm", oProgram.Page());
                Assert.Equal(4, oProgram.Field("m_iNumberOfPages"));

                // the form shown into its own box (1 = Substantiv, 3 = Verb)
                string strForm = (string)oProgram.Field("m_oDragFlections.0.Flection");
                string strBox = IsNounForm(oProgram, strForm) ? "1" : "3";
                int iShown = oProgram.Sent("DisplayWord").Length;
                Assert.Null(oProgram.Flash("", "", "dropWord", strForm, "true", strBox));
                // the box's forms and their states (arrays, their items one by one)
                Assert.Equal("SetAssignmentStatus(" + strBox + ", " + strForm + ", True)", Next(oProgram, "SetAssignmentStatus"));

                // the next form, which the page now shows, into the other box; that box may also hold the first form
                string strNext = oProgram.NextSent("DisplayWord")[0];
                strBox = IsNounForm(oProgram, strNext) ? "3" : "1";
                Assert.Null(oProgram.Flash("", "", "dropWord", strNext, "true", strBox));
                Assert.Matches(@"^SetAssignmentStatus\(" + strBox + ", " + Regex.Escape(strNext) + @"(, [^,]+)?, False(, True)?\)$", Next(oProgram, "SetAssignmentStatus"));

                // four forms were asked for: after the fourth drop no further form is shown
                for (int i = 3; i <= 4; i++)
                {
                    strNext = oProgram.NextSent("DisplayWord")[0];
                    Assert.Null(oProgram.Flash("", "", "dropWord", strNext, "true", "2"));
                }
                Assert.Equal(3, oProgram.Sent("DisplayWord").Length - iShown);

                // cases: a form that is Dativ and Ablativ, both taught in lesson 6, is wrong in either value's box
                Assert.Null(oProgram.Flash("", "", "end"));
                Assert.Null(oProgram.Flash("Campus", "LearnCounterCoupleLessonsForm", "navForward"));
                Assert.Null(oProgram.Flash("Campus", "SelectCounterCouplesForm", "startLesson", "CASEDIFFER"));
                strKinds = (string[])oProgram.Field("m_oSelectionList");
                Assert.Null(oProgram.Flash("Campus", "SelectFormCountForm", "startLesson", "Kasus", Array.IndexOf(strKinds, "Ablativ").ToString(), Array.IndexOf(strKinds, "Dativ").ToString()));
                Assert.Null(oProgram.Flash("Campus", "ExerciseCounterCouplesForm", "start", oProgram.NextSent("SetSliderParams")[1]));
                // the forms of bellum, amator and regnum (lesson 6) that are both; the others go to "Beides" until one is shown
                string[] strBoth = { "bello", "bellis", "amatoribus", "regno", "regnis" };
                for (strNext = oProgram.NextSent("DisplayWord")[0]; !strBoth.Contains(strNext); strNext = oProgram.NextSent("DisplayWord")[0])
                {
                    Assert.Null(oProgram.Flash("", "", "dropWord", strNext, "true", "2"));
                }
                strBox = (string)oProgram.Field("m_oDragFlections.0.ExerciseValue") == "Ablativ" ? "1" : "3";
                Assert.Null(oProgram.Flash("", "", "dropWord", strNext, "true", strBox));
                Assert.Equal("SetAssignmentStatus(" + strBox + ", " + strNext + ", False)", Next(oProgram, "SetAssignmentStatus"));
            }
        }
    }
}
