/*
 * The Schola grammar jobs, each from the program's start as its user reaches it: set up a
 * selection of learn groups, learn inflected forms, test inflected forms.
 * What a page shows is read from the page's own members (ProgramDriver.Field), since the movie
 * that would show it does not exist.
 */
using System;
using System.Linq;
using System.Threading;
using Xunit;

namespace Priderex.MemoduxPlus.Tests
{
    public class ScholaGrammarTests
    {
        /// <summary>Logs Anna in, who has lessons iFirstLesson to iLastLesson selected and bQuickStart as her Schola grammar shortcut, and opens the grammar trainer's word class page in the mode strMode ("all forms and all words" unless given).</summary>
        private static ProgramDriver StartGrammar(bool bQuickStart, int iLastLesson = 3, int iFirstLesson = 1, string strMode = "AllFormsAllWords")
        {
            string strDatabase = TestDatabase.CreateWithAnna("", false, Enumerable.Range(iFirstLesson, iLastLesson - iFirstLesson + 1).ToArray());
            TestDatabase.Execute(strDatabase, "UPDATE USERS SET SCHOLAGRAMMARSHORTCUT = @p0", bQuickStart ? 1 : 0);
            return GeneralJobsTests.LoggedIn(strDatabase, "", oProgram =>
            {
                Assert.Null(oProgram.Flash("Schola", "ScholaNavForm", "navForward"));
                Assert.Null(oProgram.Flash("Schola", "LearnGrammarForm", "DependNav", "CurrentGrammarSelectionForm"));
                Assert.Null(oProgram.Flash("Schola", "WordClassSelectionForm", "navForwardParam", strMode));
                Assert.Equal("WordClassSelectionForm", oProgram.Page());
            });
        }

        /// <summary>The Latin form of a vocable (headword) for a form code such as "Dat. Pl.", from the sample course.</summary>
        private static string FormOf(string strDatabase, string strVocable, string strFormCode)
        {
            return (string)TestDatabase.Execute(strDatabase, "SELECT CF.WORD FROM COMPLETEFORM CF JOIN VOCABLE V ON V.ID = CF.VOCABLEID JOIN FORM F ON F.ID = CF.FORMID WHERE V.WORD = @p0 AND F.CODE = @p1", strVocable, strFormCode);
        }

        /// <summary>Waits while the test page shows the result of a scored answer (2 s, then the next question or the analysis).</summary>
        private static void WaitForNextQuestion(ProgramDriver oProgram)
        {
            for (int i = 0; i < 100 && oProgram.Page() == "GrammarTestingForm" && (bool)oProgram.Field("m_oQuestionTimer.Enabled"); i++) Thread.Sleep(100);
        }

        [Fact]
        public void SetUpSelection()
        {
            using (ProgramDriver oProgram = StartGrammar(false))
            {
                // lessons 1-3 teach the a- and o-declension of the nouns
                Assert.Equal(2, oProgram.Read("BL.LearnGroupSelection.Instance.LearnGroupsForSubstantiv.Count"));
                // expert mode: the word class leads to its learn groups
                Assert.Null(oProgram.Flash("Schola", "LearnGroupSelectionForm", "navForwardParam", "Substantiv", "SelectFormCountForm"));
                Assert.Equal("LearnGroupSelectionForm", oProgram.Page());
                Assert.Equal("Zu wenige Lerngruppen", oProgram.Flash("Schola", "CurrentGrammarSelectionForm", "apply"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("LearnGroupSelectionForm", oProgram.Page());
                Assert.Equal(0, oProgram.Read("BL.LearnGroupSelection.Instance.AllSelectionWrapper.Count"));

                Assert.Null(oProgram.Flash("Schola", "CurrentGrammarSelectionForm", "apply", "1"));
                Assert.Equal("CurrentGrammarSelectionForm", oProgram.Page());
                Assert.Equal(1, oProgram.Read("BL.LearnGroupSelection.Instance.AllSelectionWrapper.Count"));
                Assert.Equal(new[] { "[o-Deklination]" }, oProgram.Field("LearnGroupSelection.AllSelectionWrapper[].getAllSelectedLearnGroups[].getLearngroupTitle"));

                // a new selection, now in quick start: the kept one is discarded on request
                Assert.Null(oProgram.Flash("Schola", "LearnGrammarForm", "newSelection"));
                Assert.Null(oProgram.Flash("Schola", "WordClassSelectionForm", "navForwardParam", "AllFormsAllWords"));
                Assert.Equal("Lerngruppenauswahl entfernen", oProgram.Flash("", "", "ExpertSelected", "false"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal(0, oProgram.Read("BL.LearnGroupSelection.Instance.AllSelectionWrapper.Count"));
                // quick start takes every group of the word class and counts their forms
                Assert.Null(oProgram.Flash("Schola", "LearnGroupSelectionForm", "navForwardParam", "Substantiv", "SelectFormCountForm"));
                Assert.Equal("SelectFormCountForm", oProgram.Page());
                Assert.Equal(new[] { "[a-Deklination, o-Deklination]" }, oProgram.Field("LearnGroupSelection.AllSelectionWrapper[].getAllSelectedLearnGroups[].getLearngroupTitle"));
                Assert.Equal(1, TestDatabase.Count(oProgram.Database, "SELECT SCHOLAGRAMMARSHORTCUT FROM USERS WHERE NAME = @p0", "Anna"));
            }
        }

        [Fact]
        public void SetUpSelectionOfAnotherWordClass()
        {
            // lesson 3 alone, its forms only: verbs without infinite groups lead straight to their learn groups
            using (ProgramDriver oProgram = StartGrammar(false, 3, 3, "AllFormsNewWords"))
            {
                Assert.Null(oProgram.Flash("Schola", "LearnGroupSelectionForm", "navForwardParam", "Substantiv", "SelectFormCountForm"));
                Assert.Null(oProgram.Flash("Schola", "CurrentGrammarSelectionForm", "apply", "0"));
                Assert.Equal(1, oProgram.Read("BL.LearnGroupSelection.Instance.AllSelectionWrapper.Count"));

                // the noun selection changed to verbs: it is discarded on request, none of its groups stays chosen
                Assert.Null(oProgram.Flash("Schola", "WordClassSelectionForm", "modify", "1"));
                Assert.Equal("WordClassSelectionForm", oProgram.Page());
                Assert.Equal("Lerngruppenauswahl verwerfen?", oProgram.Flash("Schola", "SelectFinitInfinitForm", "DependNav", "", "LearnGroupSelectionForm", "SelectFormCountForm"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("LearnGroupSelectionForm", oProgram.Page());
                Assert.Equal(0, oProgram.Read("BL.LearnGroupSelection.Instance.AllSelectionWrapper.Count"));
                Assert.Equal(new string[0], oProgram.Field("LearnGroupSelection.CurrentSelectionWrapper.getAllSelectedIndices"));
            }
        }

        [Fact]
        public void LearnInflectedForms()
        {
            // quick start with every noun group, three forms
            using (ProgramDriver oProgram = StartGrammar(true))
            {
                Assert.Null(oProgram.Flash("Schola", "LearnGroupSelectionForm", "navForwardParam", "Substantiv", "SelectFormCountForm"));
                Assert.Null(oProgram.Flash("Schola", "ScholaGrammarForm", "start", "3"));
                Assert.Null(oProgram.Flash("Schola", "GrammarLearningForm", "navForward"));
                Assert.Equal("GrammarLearningForm", oProgram.Page());

                // the first form, the right one of its vocable, highlighted in its table
                Assert.Equal(1, oProgram.Field("m_iCurrentFormCount"));
                string strForm = (string)oProgram.Field("m_oCurrentElement.FlectionValue");
                string strName = (string)oProgram.Field("m_oCurrentElement.FlectionName");
                string strVocable = (string)oProgram.Field("m_oCurrentVocable.getVocable");
                Assert.Equal(FormOf(oProgram.Database, strVocable, strName), strForm);
                Assert.Equal(new[] { "N." }, oProgram.Field("m_oTabNames"));
                Assert.Contains((string[])oProgram.Field("m_oTabArrayList"), strTable => strTable.Contains(strName + ", " + strForm + ", 0x007700"));

                // forward: the next vocable; back: the first form again
                Assert.Null(oProgram.Flash("", "", "forward"));
                Assert.Equal(2, oProgram.Field("m_iCurrentFormCount"));
                Assert.NotEqual(strVocable, (string)oProgram.Field("m_oCurrentVocable.getVocable"));
                Assert.Null(oProgram.Flash("", "", "back"));
                Assert.Equal(1, oProgram.Field("m_iCurrentFormCount"));
                Assert.Equal(strForm, (string)oProgram.Field("m_oCurrentElement.FlectionValue"));
                Assert.Equal(strVocable, (string)oProgram.Field("m_oCurrentVocable.getVocable"));
            }
        }


        /// <summary>The Intellego answer for an asked meaning: from each row of buttons the program offers, the value the meaning's name holds ("" for none).</summary>
        private static string[] IntellegoAnswer(ProgramDriver oProgram, string strButtons, string strName)
        {
            return ((string[])oProgram.Field(strButtons))
                .Select(r => r.Trim('[', ']').Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault(v => (" " + strName + " ").Contains(" " + v + " ")) ?? "")
                .ToArray();
        }

        [Fact]
        public void TestInflectedForms()
        {
            // lessons 1-5, expert mode: a selection of nouns (o-declension) and one of finite verbs (a-conjugation)
            using (ProgramDriver oProgram = StartGrammar(false, 5))
            {
                Assert.Null(oProgram.Flash("Schola", "LearnGroupSelectionForm", "navForwardParam", "Substantiv", "SelectFormCountForm"));
                Assert.Null(oProgram.Flash("Schola", "CurrentGrammarSelectionForm", "apply", "1"));
                Assert.Null(oProgram.Flash("Schola", "LearnGrammarForm", "newSelection"));
                Assert.Null(oProgram.Flash("Schola", "WordClassSelectionForm", "navForwardParam", "AllFormsAllWords"));
                Assert.Null(oProgram.Flash("Schola", "SelectFinitInfinitForm", "DependNav", "", "LearnGroupSelectionForm", "SelectFormCountForm"));
                Assert.Null(oProgram.Flash("Schola", "LearnGroupSelectionForm", "selectFinit"));
                Assert.Null(oProgram.Flash("Schola", "CurrentGrammarSelectionForm", "apply", "0"));
                Assert.Null(oProgram.Flash("Schola", "SelectFormCountForm", "learn"));
                Assert.Null(oProgram.Flash("Schola", "ScholaGrammarForm", "start", "20"));

                // Formo: the asked form of a noun typed right (in capitals), then a wrong one
                Assert.Null(oProgram.Flash("Schola", "SelectTestTypeForm", "navForward"));
                Assert.Null(oProgram.Flash("Schola", "GrammarTestingForm", "startFormo"));
                Assert.Equal("GrammarTestingForm", oProgram.Page());
                for (int i = 0; i < 40 && (string)oProgram.Field("m_oCurrentElement.WordClassName") != "Substantiv"; i++) Assert.Null(oProgram.Flash("", "", "skip"));
                string strRight = FormOf(oProgram.Database, (string)oProgram.Field("m_oCurrentVocable.getVocable"), (string)oProgram.Field("m_oCurrentElement.FlectionName"));
                Assert.Null(oProgram.Flash("", "", "checkanswer", strRight.ToUpper()));
                WaitForNextQuestion(oProgram);
                Assert.Null(oProgram.Flash("", "", "checkanswer", "falsch"));
                Assert.Equal(1, oProgram.Field("m_iCorrectAnswers"));
                Assert.Equal(1, oProgram.Field("m_iWrongAnswers"));
                Assert.Null(oProgram.Flash("Schola", "GrammarTestingAnalysisForm", "navForward"));
                Assert.Equal("GrammarTestingAnalysisForm", oProgram.Page());

                // Intellego: a noun form and a finite verb form of one meaning each answered right
                Assert.Null(oProgram.Flash("Schola", "SelectTestTypeForm", "navForward"));
                Assert.Null(oProgram.Flash("Schola", "GrammarTestingForm", "startIntellego"));
                Assert.Equal("GrammarTestingForm", oProgram.Page());
                bool bNoun = false, bVerb = false;
                for (int i = 0; i < 60 && !(bNoun && bVerb); i++)
                {
                    string strClass = (string)oProgram.Field("m_oCurrentElement.WordClassName");
                    if ((int)oProgram.Field("m_iAnswerCount") != 1 || (strClass == "Substantiv" ? bNoun : bVerb))
                    {
                        Assert.Null(oProgram.Flash("", "", "skip"));
                        continue;
                    }
                    int iCorrect = (int)oProgram.Field("m_iCorrectAnswers");
                    Assert.Null(oProgram.Flash("", "", "selectWordclass", strClass == "Verb" ? "VerbFinit" : "Substantiv"));
                    Assert.Null(oProgram.Flash("", "", "checkanswer", IntellegoAnswer(oProgram, strClass == "Verb" ? "m_aIntellegoVerbButtons" : "m_aIntellegoSubstButtons", (string)oProgram.Field("m_oCurrentElement.FlectionName"))));
                    Assert.Equal(iCorrect + 1, oProgram.Field("m_iCorrectAnswers"));
                    if (strClass == "Verb") bVerb = true; else bNoun = true;
                    WaitForNextQuestion(oProgram);
                }
                Assert.True(bNoun && bVerb);

                // a noun form of two meanings: the same right answer twice counts the second wrong
                for (int i = 0; i < 60 && ((int)oProgram.Field("m_iAnswerCount") != 2 || (string)oProgram.Field("m_oCurrentElement.WordClassName") != "Substantiv"); i++) Assert.Null(oProgram.Flash("", "", "skip"));
                Assert.Null(oProgram.Flash("", "", "selectWordclass", "Substantiv"));
                string[] strAnswer = IntellegoAnswer(oProgram, "m_aIntellegoSubstButtons", (string)oProgram.Field("m_oCurrentElement.FlectionName"));
                Assert.Null(oProgram.Flash("", "", "checkanswer", strAnswer));
                Assert.Null(oProgram.Flash("", "", "checkanswer", strAnswer));
                Assert.Equal(2, oProgram.Field("m_iCorrectAnswers"));
                Assert.Equal(1, oProgram.Field("m_iWrongAnswers"));
                Assert.Null(oProgram.Flash("Schola", "GrammarTestingAnalysisForm", "navForward"));
                Assert.Equal("GrammarTestingAnalysisForm", oProgram.Page());

                // the verbs' quick start, the perfect passive participle among its groups: Intellego opens, and a participle
                // form of one meaning answered with the buttons offered counts right
                Assert.Null(oProgram.Flash("Schola", "CurrentGrammarSelectionForm", "navForward"));
                Assert.Null(oProgram.Flash("Schola", "LearnGrammarForm", "newSelection"));
                Assert.Null(oProgram.Flash("Schola", "WordClassSelectionForm", "navForwardParam", "AllFormsAllWords"));
                Assert.Equal("Lerngruppenauswahl entfernen", oProgram.Flash("", "", "ExpertSelected", "false"));
                Assert.Null(oProgram.Answer(true));
                Assert.Null(oProgram.Flash("Schola", "SelectFinitInfinitForm", "DependNav", "", "LearnGroupSelectionForm", "SelectFormCountForm"));
                Assert.Equal(new[] { "[a-Konjugation, e-Konjugation, konsonantische Konjugation]", "[Infinitiv Präsens, Partizip Perfekt Passiv]" }, oProgram.Field("LearnGroupSelection.AllSelectionWrapper[].getAllSelectedLearnGroups[].getLearngroupTitle"));
                Assert.Null(oProgram.Flash("Schola", "ScholaGrammarForm", "start", "20"));
                Assert.Null(oProgram.Flash("Schola", "SelectTestTypeForm", "navForward"));
                Assert.Null(oProgram.Flash("Schola", "GrammarTestingForm", "startIntellego"));
                Assert.Equal("GrammarTestingForm", oProgram.Page());
                for (int i = 0; i < 60 && ((int)oProgram.Field("m_iAnswerCount") != 1 || (string)oProgram.Field("m_oCurrentElement.WordClassName") != "Partizip"); i++) Assert.Null(oProgram.Flash("", "", "skip"));
                Assert.Equal("Partizip", oProgram.Field("m_oCurrentElement.WordClassName"));
                Assert.Null(oProgram.Flash("", "", "selectWordclass", "VerbPartizip"));
                Assert.Null(oProgram.Flash("", "", "checkanswer", IntellegoAnswer(oProgram, "m_aIntellegoPartGerundButtons", (string)oProgram.Field("m_oCurrentElement.FlectionName"))));
                Assert.Equal(1, oProgram.Field("m_iCorrectAnswers"));
                Assert.Equal(0, oProgram.Field("m_iWrongAnswers"));
            }
        }
    }
}
