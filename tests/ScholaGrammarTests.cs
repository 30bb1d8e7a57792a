/*
 * The Schola grammar jobs, each from the program's start as its user reaches it: set up a
 * selection of learn groups (J18), learn inflected forms (J19), test inflected forms (J20).
 * What a page shows is read from the page's own members (PageState), since the movie that
 * would show it does not exist.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Priderex.MemoduxPlus.BL;
using Xunit;

namespace Priderex.MemoduxPlus.Tests
{
    public class ScholaGrammarTests
    {
        /// <summary>A database with the sample course and the user Anna, who has lessons 1-3 selected; bQuickStart is her Schola grammar shortcut.</summary>
        private static string DatabaseWithUser(bool bQuickStart)
        {
            string strDatabase = TestDatabase.Create();
            int iUser = Convert.ToInt32(TestDatabase.Execute(strDatabase, "SELECT GEN_ID(USERS_ID_INC, 1) FROM RDB$DATABASE"));
            TestDatabase.Execute(strDatabase, "INSERT INTO USERS (ID, NAME, PASSWD, SCHOLAGRAMMARSHORTCUT) VALUES (@p0, @p1, @p2, @p3)", iUser, "Anna", "", bQuickStart ? 1 : 0);
            TestDatabase.Execute(strDatabase, "INSERT INTO SELECTEDLESSON (LESSONID, USERID) SELECT ID, @p0 FROM LESSON WHERE LESSONNUMBER <= 3", iUser);
            return strDatabase;
        }

        /// <summary>Logs Anna in and opens the grammar trainer's word class page in the mode "all forms and all words".</summary>
        private static ProgramDriver StartGrammar(bool bQuickStart)
        {
            ProgramDriver oProgram = new ProgramDriver(DatabaseWithUser(bQuickStart));
            try
            {
                Assert.Null(oProgram.Flash("", "MainNavigationForm", "login", "Anna", ""));
                Assert.Null(oProgram.Flash("Schola", "ScholaNavForm", "navForward"));
                Assert.Null(oProgram.Flash("Schola", "LearnGrammarForm", "DependNav", "CurrentGrammarSelectionForm"));
                Assert.Null(oProgram.Flash("Schola", "WordClassSelectionForm", "navForwardParam", "AllFormsAllWords"));
                Assert.Equal("WordClassSelectionForm", oProgram.Page());
            }
            catch { oProgram.Dispose(); throw; }
            return oProgram;
        }

        /// <summary>The Latin form of a vocable (headword) for a form code such as "Dat. Pl.", from the sample course.</summary>
        private static string FormOf(string strDatabase, string strVocable, string strFormCode)
        {
            return (string)TestDatabase.Execute(strDatabase, "SELECT CF.WORD FROM COMPLETEFORM CF JOIN VOCABLE V ON V.ID = CF.VOCABLEID JOIN FORM F ON F.ID = CF.FORMID WHERE V.WORD = @p0 AND F.CODE = @p1", strVocable, strFormCode);
        }

        private static int Int(ProgramDriver oProgram, string strPath) { return (int)PageState.Read(oProgram, strPath); }
        private static string Str(ProgramDriver oProgram, string strPath) { return (string)PageState.Read(oProgram, strPath); }

        /// <summary>Waits while the test page shows the result of a scored answer (2 s, then the next question or the analysis).</summary>
        private static void WaitForNextQuestion(ProgramDriver oProgram)
        {
            for (int i = 0; i < 100 && oProgram.Page() == "GrammarTestingForm" && (bool)PageState.Read(oProgram, "m_oQuestionTimer.Enabled"); i++) Thread.Sleep(100);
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
                Assert.Equal("[[o-Deklination]]", Str(oProgram, "LearnGroupSelection.AllSelectionWrapper.getAllSelectedLearnGroups().getLearngroupTitle()"));

                // a new selection, now in quick start: the kept one is discarded on request
                Assert.Null(oProgram.Flash("Schola", "LearnGrammarForm", "newSelection"));
                Assert.Null(oProgram.Flash("Schola", "WordClassSelectionForm", "navForwardParam", "AllFormsAllWords"));
                Assert.Equal("Lerngruppenauswahl entfernen", oProgram.Flash("", "", "ExpertSelected", "false"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal(0, oProgram.Read("BL.LearnGroupSelection.Instance.AllSelectionWrapper.Count"));
                // quick start takes every group of the word class and counts their forms
                Assert.Null(oProgram.Flash("Schola", "LearnGroupSelectionForm", "navForwardParam", "Substantiv", "SelectFormCountForm"));
                Assert.Equal("SelectFormCountForm", oProgram.Page());
                Assert.Equal("[[a-Deklination, o-Deklination]]", Str(oProgram, "LearnGroupSelection.AllSelectionWrapper.getAllSelectedLearnGroups().getLearngroupTitle()"));
                Assert.Equal(1, Convert.ToInt32(TestDatabase.Execute(oProgram.Database, "SELECT SCHOLAGRAMMARSHORTCUT FROM USERS WHERE NAME = @p0", "Anna")));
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
                Assert.Equal(1, Int(oProgram, "m_iCurrentFormCount"));
                string strForm = Str(oProgram, "m_oCurrentElement.FlectionValue");
                string strName = Str(oProgram, "m_oCurrentElement.FlectionName");
                string strVocable = Str(oProgram, "m_oCurrentVocable.getVocable()");
                Assert.Equal(FormOf(oProgram.Database, strVocable, strName), strForm);
                Assert.Equal("[N.]", Str(oProgram, "m_oTabNames"));
                Assert.Contains(strName + ", " + strForm + ", 0x007700", Str(oProgram, "m_oTabArrayList"));

                // forward: the next vocable; back: the first form again
                Assert.Null(oProgram.Flash("", "", "forward"));
                Assert.Equal(2, Int(oProgram, "m_iCurrentFormCount"));
                Assert.NotEqual(strVocable, Str(oProgram, "m_oCurrentVocable.getVocable()"));
                Assert.Null(oProgram.Flash("", "", "back"));
                Assert.Equal(1, Int(oProgram, "m_iCurrentFormCount"));
                Assert.Equal(strForm, Str(oProgram, "m_oCurrentElement.FlectionValue"));
                Assert.Equal(strVocable, Str(oProgram, "m_oCurrentVocable.getVocable()"));
            }
        }


        /// <summary>The Intellego answer for an asked meaning: from each row of buttons the program offers, the value the meaning's name holds ("" for none).</summary>
        private static string[] IntellegoAnswer(ProgramDriver oProgram, string strButtons, string strName)
        {
            string strButtonRows = Str(oProgram, strButtons);
            return strButtonRows.Substring(1, strButtonRows.Length - 2).Split(new[] { "], [" }, StringSplitOptions.None)
                .Select(r => r.Trim('[', ']').Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault(v => (" " + strName + " ").Contains(" " + v + " ")) ?? "")
                .ToArray();
        }

        [Fact]
        public void TestInflectedForms()
        {
            // expert mode: a selection of nouns (o-declension) and one of finite verbs (a-conjugation)
            using (ProgramDriver oProgram = StartGrammar(false))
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
                for (int i = 0; i < 40 && Str(oProgram, "m_oCurrentElement.WordClassName") != "Substantiv"; i++) Assert.Null(oProgram.Flash("", "", "skip"));
                string strRight = FormOf(oProgram.Database, Str(oProgram, "m_oCurrentVocable.getVocable()"), Str(oProgram, "m_oCurrentElement.FlectionName"));
                Assert.Null(oProgram.Flash("", "", "checkanswer", strRight.ToUpper()));
                WaitForNextQuestion(oProgram);
                Assert.Null(oProgram.Flash("", "", "checkanswer", "falsch"));
                Assert.Equal(1, Int(oProgram, "m_iCorrectAnswers"));
                Assert.Equal(1, Int(oProgram, "m_iWrongAnswers"));
                Assert.Null(oProgram.Flash("Schola", "GrammarTestingAnalysisForm", "navForward"));
                Assert.Equal("GrammarTestingAnalysisForm", oProgram.Page());

                // Intellego: a noun form and a finite verb form of one meaning each answered right
                Assert.Null(oProgram.Flash("Schola", "SelectTestTypeForm", "navForward"));
                Assert.Null(oProgram.Flash("Schola", "GrammarTestingForm", "startIntellego"));
                Assert.Equal("GrammarTestingForm", oProgram.Page());
                bool bNoun = false, bVerb = false;
                for (int i = 0; i < 60 && !(bNoun && bVerb); i++)
                {
                    string strClass = Str(oProgram, "m_oCurrentElement.WordClassName");
                    if (Int(oProgram, "m_iAnswerCount") != 1 || (strClass == "Substantiv" ? bNoun : bVerb))
                    {
                        Assert.Null(oProgram.Flash("", "", "skip"));
                        continue;
                    }
                    int iCorrect = Int(oProgram, "m_iCorrectAnswers");
                    Assert.Null(oProgram.Flash("", "", "selectWordclass", strClass == "Verb" ? "VerbFinit" : "Substantiv"));
                    Assert.Null(oProgram.Flash("", "", "checkanswer", IntellegoAnswer(oProgram, strClass == "Verb" ? "m_aIntellegoVerbButtons" : "m_aIntellegoSubstButtons", Str(oProgram, "m_oCurrentElement.FlectionName"))));
                    Assert.Equal(iCorrect + 1, Int(oProgram, "m_iCorrectAnswers"));
                    if (strClass == "Verb") bVerb = true; else bNoun = true;
                    WaitForNextQuestion(oProgram);
                }
                Assert.True(bNoun && bVerb);

                // a noun form of two meanings: the same right answer twice counts the second wrong
                for (int i = 0; i < 60 && (Int(oProgram, "m_iAnswerCount") != 2 || Str(oProgram, "m_oCurrentElement.WordClassName") != "Substantiv"); i++) Assert.Null(oProgram.Flash("", "", "skip"));
                Assert.Null(oProgram.Flash("", "", "selectWordclass", "Substantiv"));
                string[] strAnswer = IntellegoAnswer(oProgram, "m_aIntellegoSubstButtons", Str(oProgram, "m_oCurrentElement.FlectionName"));
                Assert.Null(oProgram.Flash("", "", "checkanswer", strAnswer));
                Assert.Null(oProgram.Flash("", "", "checkanswer", strAnswer));
                Assert.Equal(2, Int(oProgram, "m_iCorrectAnswers"));
                Assert.Equal(1, Int(oProgram, "m_iWrongAnswers"));
                Assert.Null(oProgram.Flash("Schola", "GrammarTestingAnalysisForm", "navForward"));
                Assert.Equal("GrammarTestingAnalysisForm", oProgram.Page());
            }
        }
    }

    /// <summary>
    /// Reads a member path inside the program's AppDomain, from the page on screen or, for a path
    /// that begins with "LearnGroupSelection.", from the grammar selection: fields, properties and
    /// "name()" for a method without parameters; a member after a list is read from each item.
    /// </summary>
    public static class PageState
    {
        public static object Read(ProgramDriver oProgram, string strPath)
        {
            AppDomain oDomain = (AppDomain)typeof(ProgramDriver).GetField("m_oDomain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oProgram);
            oDomain.SetData("pagePath", strPath);
            oDomain.DoCallBack(ReadInProgram);
            return oDomain.GetData("pageValue");
        }

        private static void ReadInProgram()
        {
            string[] strMembers = ((string)AppDomain.CurrentDomain.GetData("pagePath")).Split('.');
            MainFrame oFrame = Application.OpenForms.OfType<MainFrame>().First();
            AppDomain.CurrentDomain.SetData("pageValue", oFrame.Invoke(new Func<object>(() =>
                strMembers[0] == "LearnGroupSelection" ? Text(Member(LearnGroupSelection.Instance, strMembers.Skip(1)))
                : Text(Member(oFrame.CurrentContentForm, strMembers)))));
        }

        private static object Member(object oValue, System.Collections.Generic.IEnumerable<string> strMembers)
        {
            const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            if (!strMembers.Any()) return oValue;
            if (oValue is IEnumerable && !(oValue is string)) return ((IEnumerable)oValue).Cast<object>().Select(o => Member(o, strMembers)).ToList();
            string strMember = strMembers.First();
            Type oType = oValue.GetType();
            object oNext;
            if (strMember.EndsWith("()"))
            {
                oNext = oType.GetMethod(strMember.TrimEnd('(', ')'), ALL, null, Type.EmptyTypes, null).Invoke(oValue, null);
            }
            else
            {
                FieldInfo oField = null;
                for (Type oBase = oType; oField == null && oBase != null; oBase = oBase.BaseType) oField = oBase.GetField(strMember, ALL);
                oNext = oField != null ? oField.GetValue(oValue) : oType.GetProperty(strMember, ALL).GetValue(oValue, null);
            }
            return Member(oNext, strMembers.Skip(1));
        }

        /// <summary>Strings, numbers and flags as they are, lists and arrays as "[a, b]", anything else as its text.</summary>
        private static object Text(object oValue)
        {
            if (oValue == null || oValue is string || oValue is int || oValue is bool) return oValue;
            if (oValue is IEnumerable) return "[" + string.Join(", ", ((IEnumerable)oValue).Cast<object>().Select(o => Convert.ToString(Text(o)))) + "]";
            return oValue.ToString();
        }
    }
}
