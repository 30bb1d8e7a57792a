/*
 * The Campus jobs, each from the program's start as its user reaches it: choose a topic, the
 * four-box drill, assigning words to three categories, word formation and counter couples.
 * What a page shows is what the program sends into its movie; CampusPage reads it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using f_in_box__lib;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Flash;
using Xunit;

namespace Priderex.MemoduxPlus.Tests
{
    public class CampusTests
    {
        /// <summary>Starts the program with a user who has the given lesson selected, logs in and opens the Campus.</summary>
        private static ProgramDriver StartOnCampus(int iLesson)
        {
            string strDatabase = TestDatabase.Create();
            int iUser = Convert.ToInt32(TestDatabase.Execute(strDatabase, "SELECT GEN_ID(USERS_ID_INC, 1) FROM RDB$DATABASE"));
            TestDatabase.Execute(strDatabase, "INSERT INTO USERS (ID, NAME, PASSWD, SCHOLAGRAMMARSHORTCUT) VALUES (@p0, @p1, @p2, 1)", iUser, "Anna", "");
            TestDatabase.Execute(strDatabase, "INSERT INTO SELECTEDLESSON (LESSONID, USERID) SELECT ID, @p0 FROM LESSON WHERE LESSONNUMBER = @p1", iUser, iLesson);
            ProgramDriver oProgram = new ProgramDriver(strDatabase);
            Assert.Null(Go(oProgram, "", "MainNavigationForm", "login", "Anna", ""));
            Assert.Null(Go(oProgram, "Campus", "CampusNavForm", "navForward"));
            Assert.Equal("CampusNavForm", oProgram.Page());
            return oProgram;
        }

        /// <summary>Whether the sample course holds the form as a form of a noun.</summary>
        private static bool IsNounForm(ProgramDriver oProgram, string strForm)
        {
            return Convert.ToInt32(TestDatabase.Execute(oProgram.Database,
                "SELECT COUNT(*) FROM COMPLETEFORM CF JOIN WORDCLASS WC ON WC.ID = CF.WORDCLASSID WHERE CF.WORD = @p0 AND WC.NAME = 'Substantiv'", strForm)) > 0;
        }

        /// <summary>
        /// The movie of the page on screen calls FlashCall. While the program builds the next page it
        /// shows its wait overlay ("WaitDialog"), which the driver reports as an open dialog: then this
        /// waits until the overlay is gone and returns the dialog open after it, if any.
        /// </summary>
        private static string Go(ProgramDriver oProgram, string strArea, string strClass, string strAction, params string[] strParameters)
        {
            string strDialog = oProgram.Flash(strArea, strClass, strAction, strParameters);
            // the overlay may also open and close just after the call
            for (int i = 0; (string)CampusPage.Run(oProgram, "InWaitDialog") != null && i < 300; i++)
            {
                Thread.Sleep(100);
            }
            return strDialog == "WaitDialog" ? CampusPage.Dialog(oProgram) : strDialog;
        }

        [Fact]
        public void ChooseTopic()
        {
            using (ProgramDriver oProgram = StartOnCampus(1))
            {
                Assert.Null(Go(oProgram, "Campus", "LearnCategoryLessonsNavForm", "navForward"));
                // lesson 1 teaches vocables of one thing field only
                Assert.Equal("Zu wenige Vokabeln.", Go(oProgram, "Campus", "SelectSubjectForm", "startLesson", "AttachObjectFields"));
                Assert.Null(oProgram.Answer(true));
                Assert.Equal("LearnCategoryLessonsNavForm", oProgram.Page());

                Assert.Null(Go(oProgram, "Campus", "SelectSubjectForm", "startLesson", "LearnWordFields"));
                Assert.Equal("SelectSubjectForm", oProgram.Page());
                Assert.Equal(new[] { "Eigenschaften", "Gefühle" }, CampusPage.Field(oProgram, "m_oIList"));

                // back to the Campus, where lesson 2 can be added
                Assert.Null(Go(oProgram, "", "", "end"));
                Assert.Null(Go(oProgram, "", "", "navBack"));
                Assert.Equal("CampusNavForm", oProgram.Page());
                Assert.Null(oProgram.FlashIn("Pensum", "select", "2"));
                Assert.Null(Go(oProgram, "Campus", "LearnCategoryLessonsNavForm", "navForward"));
                Assert.Null(Go(oProgram, "Campus", "SelectSubjectForm", "startLesson", "LearnWordFields"));
                Assert.Equal(new[] { "Eigenschaften", "Gefühle", "sprechen und rufen" }, CampusPage.Field(oProgram, "m_oIList"));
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
                Assert.Null(Go(oProgram, "Campus", "LearnCategoryLessonsNavForm", "navForward"));
                Assert.Null(Go(oProgram, "Campus", "SelectSubjectForm", "startLesson", "LearnWordFamilies"));
                string[] strFamilies = (string[])CampusPage.Field(oProgram, "m_oIList");
                Assert.Null(Go(oProgram, "Campus", "ExerciseFourForm", "startLesson", "LearnWordFamilies", "Üben nach Wortfamilien", "true",
                    Array.IndexOf(strFamilies, "rex").ToString(), "", ""));
                Assert.Equal("ExerciseFourForm", oProgram.Page());

                // one page of four vocables, each box with one offered word that fits it
                string[] strWords = (string[])CampusPage.Field(oProgram, "m_oWordList");
                string[] strOffered = (string[])CampusPage.Field(oProgram, "m_oRandomSolutionList");
                Assert.Equal(oGerman.Keys.OrderBy(s => s), strWords.OrderBy(s => s));
                Assert.Equal(1, CampusPage.Field(oProgram, "m_iNumberOfPages"));
                string[] strRight = strWords.Select(w => strOffered.Single(o => oGerman[w].Contains(o))).ToArray();

                CampusPage.Record(oProgram);
                Assert.Null(Go(oProgram, "", "", "checkanswer", strRight[1], strRight[0], strRight[2], strRight[3]));
                Assert.Equal("ShowRight(false, false, true, true, true)", CampusPage.Calls(oProgram).Single());
                // after the pause the page is shown again with the right boxes filled
                string strRedrawn = CampusPage.WaitForCall(oProgram, "DisplayWordAndTranslation");
                Assert.StartsWith("DisplayWordAndTranslation(true, " + strWords[0] + ", , " + strWords[1] + ", , " + strWords[2] + ", " + strRight[2] + ", " + strWords[3] + ", " + strRight[3] + ", ", strRedrawn);

                Assert.Null(Go(oProgram, "", "", "checkanswer", strRight));
                Assert.Equal("ActivateForwardButton(true, true)", CampusPage.Calls(oProgram).Last());

                Assert.Equal("Hilfe", Go(oProgram, "", "", "showhelp", "0"));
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
                Assert.Null(Go(oProgram, "Campus", "LearnCategoryLessonsNavForm", "navForward"));
                Assert.Null(Go(oProgram, "Campus", "SelectSubjectForm", "startLesson", "AttachWordFields"));
                string[] strFields = (string[])CampusPage.Field(oProgram, "m_oIList");
                Assert.Equal(oFields.Keys, strFields);
                Assert.Null(Go(oProgram, "Campus", "ExerciseAssignForm", "startLesson", "AttachWordFields", "Zuordnen von Wortfeldern", "false", "0", "1", "2"));
                Assert.Equal("ExerciseAssignForm", oProgram.Page());
                Assert.Equal(16, CampusPage.Field(oProgram, "m_iNumberOfPages"));

                // the first word into a box it belongs to
                string strWord = (string)CampusPage.Field(oProgram, "m_oAllVocableList.0.getWord");
                string strBox = (Array.FindIndex(strFields, f => oFields[f].Contains(strWord)) + 1).ToString();
                CampusPage.Record(oProgram);
                Assert.Null(Go(oProgram, "", "", "dropWord", strWord, "true", strBox, strWord));
                string[] strCalls = CampusPage.Calls(oProgram);
                Assert.Equal("SetAssignmentStatus(" + strBox + ", true)", strCalls.Last());

                // the next word, which the page now shows, into a box it does not belong to
                strWord = strCalls.Single(c => c.StartsWith("DisplayWord(")).Substring("DisplayWord(".Length).TrimEnd(')');
                strBox = (Array.FindIndex(strFields, f => !oFields[f].Contains(strWord)) + 1).ToString();
                Assert.Null(Go(oProgram, "", "", "dropWord", strWord, "true", strBox, strWord));
                Assert.Equal("SetAssignmentStatus(" + strBox + ", false)", CampusPage.Calls(oProgram).Last());
            }
        }

        [Fact]
        public void WordFormation()
        {
            Dictionary<string, string> oGerman = new Dictionary<string, string> { { "convocare", "versammeln" }, { "invocare", "anrufen" }, { "revocare", "zurückrufen" } };
            using (ProgramDriver oProgram = StartOnCampus(6))
            {
                Assert.Null(Go(oProgram, "Campus", "WordFormationLessonsNavForm", "navForward"));
                Assert.Null(Go(oProgram, "Campus", "SelectSubjectForm", "startLesson", "Wordformation"));
                Assert.Equal(new[] { "con-", "in-", "re-" }, CampusPage.Field(oProgram, "m_oIList"));
                Assert.Null(Go(oProgram, "Campus", "ExerciseWordFormationForm", "startLesson", "Wordformation", "Wortbildung", "false", "0", "1", "2"));
                Assert.Equal("ExerciseWordFormationForm", oProgram.Page());

                string strWord = (string)CampusPage.Field(oProgram, "m_oAllVocableList.0.getWord");
                CampusPage.Record(oProgram);
                Assert.Null(Go(oProgram, "", "", "checkanswer", "rufen"));
                Assert.Equal("SetTranslationStatus(false, true)", CampusPage.Calls(oProgram).Last());
                Assert.Null(Go(oProgram, "", "", "checkanswer", " " + oGerman[strWord].ToUpper() + " "));
                Assert.Equal("ActivateForwardButton(false, true)", CampusPage.Calls(oProgram).Last());

                // the next page shows another word of the three prefixes, split into prefix and base
                Assert.Null(Go(oProgram, "", "", "forward", "words"));
                string strNext = CampusPage.Calls(oProgram).Single(c => c.StartsWith("DisplayNewWord("));
                Assert.Matches(@"^DisplayNewWord\(Präfix, Wortbasis, (con|in|re)-, vocare, (convocare|invocare|revocare), false, True\)$", strNext);
                Assert.DoesNotContain(", " + strWord + ",", strNext);
            }
        }

        [Fact]
        public void CounterCouples()
        {
            using (ProgramDriver oProgram = StartOnCampus(6))
            {
                Assert.Null(Go(oProgram, "Campus", "LearnCounterCoupleLessonsForm", "navForward"));
                Assert.Null(Go(oProgram, "Campus", "SelectCounterCouplesForm", "startLesson", "WORDCLASSDIFFER"));
                Assert.Equal("SelectCounterCouplesForm", oProgram.Page());
                string[] strKinds = (string[])CampusPage.Field(oProgram, "m_oSelectionList");
                Assert.Contains("Substantiv", strKinds);
                Assert.Contains("Verb", strKinds);

                // the pair chosen, then the number of forms
                Assert.Null(Go(oProgram, "Campus", "SelectFormCountForm", "startLesson", "Wortarten", Array.IndexOf(strKinds, "Substantiv").ToString(), Array.IndexOf(strKinds, "Verb").ToString()));
                Assert.Equal("SelectFormCountForm", oProgram.Page());
                Assert.Null(Go(oProgram, "Campus", "ExerciseCounterCouplesForm", "start", "4"));
                Assert.Equal("ExerciseCounterCouplesForm", oProgram.Page());
                Assert.Equal(4, CampusPage.Field(oProgram, "m_iNumberOfPages"));

                // the form shown into its own box (1 = Substantiv, 3 = Verb)
                string strForm = (string)CampusPage.Field(oProgram, "m_oDragFlections.0.Flection");
                string strBox = IsNounForm(oProgram, strForm) ? "1" : "3";
                CampusPage.Record(oProgram);
                Assert.Null(Go(oProgram, "", "", "dropWord", strForm, "true", strBox));
                string[] strCalls = CampusPage.Calls(oProgram);
                Assert.Contains("SetAssignmentStatus(" + strBox + ", [" + strForm + "], [True])", strCalls);

                // the next form, which the page now shows, into the other box; that box may also hold the first form
                string strNext = strCalls.Single(c => c.StartsWith("DisplayWord(")).Substring("DisplayWord(".Length).TrimEnd(')');
                strBox = IsNounForm(oProgram, strNext) ? "3" : "1";
                Assert.Null(Go(oProgram, "", "", "dropWord", strNext, "true", strBox));
                Assert.Matches(@"^SetAssignmentStatus\(" + strBox + @", \[" + Regex.Escape(strNext) + @"(, [^\]]+)?\], \[False(, True)?\]\)$",
                    CampusPage.Calls(oProgram).Last(c => c.StartsWith("SetAssignmentStatus(")));

                // four forms were asked for: after the fourth drop no further form is shown
                for (int i = 3; i <= 4; i++)
                {
                    strNext = CampusPage.Calls(oProgram).Last(c => c.StartsWith("DisplayWord(")).Substring("DisplayWord(".Length).TrimEnd(')');
                    Assert.Null(Go(oProgram, "", "", "dropWord", strNext, "true", "2"));
                }
                Assert.Equal(3, CampusPage.Calls(oProgram).Count(c => c.StartsWith("DisplayWord(")));
            }
        }
    }

    /// <summary>
    /// Reads the page on screen inside the program's AppDomain: its fields, and what it sends into
    /// its movie from the moment Record is called. The Flash stand-in answers such calls and keeps
    /// nothing, so Record puts a recording proxy in the place of the page's Flash object (the
    /// object is a MarshalByRefObject, so a transparent proxy receives all its calls).
    /// </summary>
    public static class CampusPage
    {
        private static List<string> s_oCalls = new List<string>();

        /// <summary>A field, property or method without parameters of the page on screen, followed along a dotted path; numbers index lists. Lists come back as string arrays.</summary>
        public static object Field(ProgramDriver oProgram, string strPath) { return Run(oProgram, "InField", strPath); }

        /// <summary>The caption of the open modal dialog, null if none is open.</summary>
        public static string Dialog(ProgramDriver oProgram) { return (string)Run(oProgram, "InDialog"); }

        /// <summary>Starts recording what the page on screen sends into its movie.</summary>
        public static void Record(ProgramDriver oProgram) { Run(oProgram, "InRecord"); }

        /// <summary>The calls into the movie since Record, as "Function(argument, ...)", arrays as [a, b].</summary>
        public static string[] Calls(ProgramDriver oProgram) { return (string[])Run(oProgram, "InCalls"); }

        /// <summary>Waits up to ten seconds for a call of the given function and returns the last one.</summary>
        public static string WaitForCall(ProgramDriver oProgram, string strFunction)
        {
            for (int i = 0; i < 100; i++)
            {
                string strCall = Calls(oProgram).LastOrDefault(c => c.StartsWith(strFunction + "("));
                if (strCall != null) return strCall;
                Thread.Sleep(100);
            }
            throw new TimeoutException(strFunction + " was not called");
        }

        internal static object Run(ProgramDriver oProgram, string strMethod, params object[] oArgs)
        {
            AppDomain oDomain = (AppDomain)typeof(ProgramDriver).GetField("m_oDomain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oProgram);
            oDomain.SetData("campus.method", strMethod);
            oDomain.SetData("campus.args", oArgs);
            oDomain.DoCallBack(Dispatch);
            return oDomain.GetData("campus.result");
        }

        private static void Dispatch()
        {
            AppDomain oDomain = AppDomain.CurrentDomain;
            string strMethod = (string)oDomain.GetData("campus.method");
            MethodInfo oMethod = typeof(CampusPage).GetMethod(strMethod, BindingFlags.NonPublic | BindingFlags.Static);
            object[] oArgs = (object[])oDomain.GetData("campus.args");
            // the open forms change while the overlay's thread runs, so the main window is taken from MainFrame
            oDomain.SetData("campus.result", strMethod == "InWaitDialog" ? oMethod.Invoke(null, oArgs)
                : MainFrame.Instance.Invoke(new Func<object>(() => oMethod.Invoke(null, oArgs))));
        }

        private static object InField(string strPath)
        {
            object oValue = MainFrame.Instance.CurrentContentForm;
            foreach (string strPart in strPath.Split('.'))
            {
                int iIndex;
                if (int.TryParse(strPart, out iIndex)) { oValue = ((IList)oValue)[iIndex]; continue; }
                MemberInfo oMember = null;
                for (Type oType = oValue.GetType(); oMember == null && oType != null; oType = oType.BaseType)
                    oMember = oType.GetMember(strPart, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).FirstOrDefault();
                oValue = oMember is FieldInfo ? ((FieldInfo)oMember).GetValue(oValue)
                    : oMember is PropertyInfo ? ((PropertyInfo)oMember).GetValue(oValue, null)
                    : ((MethodInfo)oMember).Invoke(oValue, null);
            }
            if (oValue is string || !(oValue is IEnumerable)) return oValue is string || oValue is int || oValue is bool ? oValue : Convert.ToString(oValue);
            // a list of categories shows their names
            return ((IEnumerable)oValue).Cast<object>().Select(o => o is CampusCategorie ? ((CampusCategorie)o).Name : Convert.ToString(o)).ToArray();
        }

        private static object InDialog()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).Select(f => f.Text).LastOrDefault();
        }

        /// <summary>"WaitDialog" while the thread of the wait overlay runs, else null (read off the UI thread, which the overlay may wait for).</summary>
        private static object InWaitDialog()
        {
            Thread oThread = (Thread)typeof(WaitDialog).GetField("s_oDialogThread", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return oThread != null && oThread.IsAlive ? "WaitDialog" : null;
        }

        private static object InRecord()
        {
            FlashControl oControl = (FlashControl)MainFrame.Instance.CurrentContentForm.EmbeddedGUIControl;
            FieldInfo oFlash = typeof(FlashControl).GetField("AXShockwaveFlash", BindingFlags.NonPublic | BindingFlags.Instance);
            lock (s_oCalls) s_oCalls.Clear();
            oFlash.SetValue(oControl, new Recorder((f_in_box__control)oFlash.GetValue(oControl)).GetTransparentProxy());
            return null;
        }

        private static object InCalls()
        {
            lock (s_oCalls) return s_oCalls.ToArray();
        }

        /// <summary>Passes every call on to the Flash object and notes the calls into the movie.</summary>
        private class Recorder : RealProxy
        {
            private readonly f_in_box__control m_oFlash;

            public Recorder(f_in_box__control oFlash) : base(typeof(f_in_box__control)) { m_oFlash = oFlash; }

            public override IMessage Invoke(IMessage oMessage)
            {
                IMethodCallMessage oCall = (IMethodCallMessage)oMessage;
                if (oCall.MethodName == "FlashMethod_CallFunction")
                {
                    lock (s_oCalls) s_oCalls.Add(Format((string)oCall.Args[0]));
                }
                object oResult = oCall.MethodBase.Invoke(m_oFlash, oCall.Args);
                return new ReturnMessage(oResult, null, 0, oCall.LogicalCallContext, oCall);
            }

            private static string Format(string strRequest)
            {
                XmlDocument oRequest = new XmlDocument();
                oRequest.LoadXml(strRequest);
                return oRequest.DocumentElement.GetAttribute("name") + "("
                    + string.Join(", ", oRequest.DocumentElement.SelectSingleNode("arguments").ChildNodes.Cast<XmlNode>().Select(Value)) + ")";
            }

            private static string Value(XmlNode oValue)
            {
                if (oValue.Name == "array") return "[" + string.Join(", ", oValue.ChildNodes.Cast<XmlNode>().Select(p => Value(p.FirstChild))) + "]";
                if (oValue.Name == "true" || oValue.Name == "false") return oValue.Name;
                return oValue.InnerText;
            }
        }
    }
}
