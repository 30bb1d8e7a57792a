/*
 * Test helper: runs the program's own Main in an AppDomain of its own, with the current
 * directory on a fresh database, and plays the movie's part: it calls FlashCall on the control
 * of the page on screen, as the movie would, and answers the program's message boxes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using f_in_box__lib;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Flash;

namespace Priderex.MemoduxPlus.Tests
{
    public sealed class ProgramDriver : IDisposable
    {
        private readonly AppDomain m_oDomain;
        private readonly Thread m_oThread;
        public readonly string Database;

        /// <summary>Starts the program on the given database file, which lies in res/DB below its folder.</summary>
        public ProgramDriver(string strDatabase)
        {
            Database = strDatabase;
            Environment.CurrentDirectory = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(strDatabase), "..", ".."));
            string strBase = AppDomain.CurrentDomain.BaseDirectory;
            AppDomainSetup oSetup = new AppDomainSetup();
            oSetup.ApplicationBase = strBase;
            oSetup.ConfigurationFile = Path.Combine(strBase, "MemoduxPLUS.exe.config");
            AppDomain oDomain = m_oDomain = AppDomain.CreateDomain("MemoduxPLUS", null, oSetup);
            m_oThread = new Thread(() =>
            {
                try { oDomain.ExecuteAssembly(Path.Combine(strBase, "MemoduxPLUS.exe")); }
                catch (Exception ex) { Console.WriteLine("MemoduxPLUS ended with " + ex); }
            });
            m_oThread.IsBackground = true;
            m_oThread.SetApartmentState(ApartmentState.STA);
            m_oThread.Start();
            Stopwatch oWatch = Stopwatch.StartNew();
            // as a user does, wait until the window is up and the start-up timer has loaded the lesson picker
            while (Page() == null || (int)Call("Read", "BL.DataContainer.Instance.LastLectionNumber") == -1)
            {
                if (oWatch.Elapsed.TotalSeconds > 60 || !m_oThread.IsAlive) throw new TimeoutException("the main window did not open");
                Thread.Sleep(100);
            }
        }

        public ProgramDriver() : this(TestDatabase.Create()) { }

        private object Call(string strMethod, params object[] oArgs)
        {
            m_oDomain.SetData("method", strMethod);
            m_oDomain.SetData("args", oArgs);
            m_oDomain.DoCallBack(InProgram.Dispatch);
            string strError = (string)m_oDomain.GetData("error");
            m_oDomain.SetData("error", null);
            if (strError != null) throw new InvalidOperationException("a handler of the program threw " + strError);
            return m_oDomain.GetData("result");
        }

        /// <summary>The class name of the page on screen, null before the main window is shown.</summary>
        public string Page() { return (string)Call("Page"); }

        /// <summary>
        /// The movie of the page on screen calls FlashCall(area, class, action, parameters). Returns
        /// when the program has handled it, or with the caption of the dialog it opened meanwhile.
        /// </summary>
        public string Flash(string strArea, string strClass, string strAction, params string[] strParameters)
        {
            return (string)Call("Flash", "Page", strArea, strClass, strAction, strParameters);
        }

        /// <summary>The same for the movie of the lesson picker ("Pensum"), of the menubar ("Menubar") or of the open dialog ("Dialog").</summary>
        public string FlashIn(string strTarget, string strAction, params string[] strParameters)
        {
            return (string)Call("Flash", strTarget, "", "", strAction, strParameters);
        }

        /// <summary>
        /// Waits until the program has called the function strFunction of the movie of the page on screen and returns
        /// the texts of that call's arguments, items of arrays one by one; the calls up to it are used up.
        /// </summary>
        public string[] NextSent(string strFunction) { return (string[])Call("NextSent", strFunction); }

        /// <summary>Answers the open message box with its first button (OK, Yes) or its second (No) and returns the next dialog, if one opens.</summary>
        public string Answer(bool bFirstButton) { return (string)Call("Answer", bFirstButton); }

        /// <summary>Clicks the C# control of that name or text in the open dialog, else in the main window, and returns the next dialog, if one opens.</summary>
        public string Click(string strControl) { return (string)Call("Click", strControl); }

        /// <summary>The main window gets a window message, as Windows sends it (e.g. 0x0112 WM_SYSCOMMAND with 0xF030 SC_MAXIMIZE).</summary>
        public void Message(int iMessage, int iWParam) { Call("Message", iMessage, iWParam); }

        /// <summary>The user drags the main window's border to the given outer size.</summary>
        public void Drag(int iWidth, int iHeight) { Call("Drag", iWidth, iHeight); }

        /// <summary>
        /// The calls the program has made into the movies with that function name, oldest first,
        /// each as the values of its arguments (arrays flattened; booleans "true"/"false").
        /// </summary>
        public string[][] Sent(string strFunction) { return (string[][])Call("Sent", strFunction); }

        /// <summary>Reads a value of the running program: a public static property path such as "BL.DataContainer.Instance.User" or "Application.ProductVersion".</summary>
        public object Read(string strExpression) { return Call("Read", strExpression); }

        /// <summary>
        /// Reads a value of the page on screen (of the grammar selection for a path that begins with "LearnGroupSelection."):
        /// a field, property or method without parameters of the page's class, followed along a dotted path, where a number
        /// indexes a list and "name[]" maps the rest of the path over a list's items. Lists come back as string arrays, with
        /// lists in them as "[a, b]", other values but strings, ints and booleans as text.
        /// </summary>
        public object Field(string strPath) { return Call("Field", strPath); }

        /// <summary>Closes the main window as the user does and waits for Main to return.</summary>
        public string Close() { return (string)Call("Close"); }

        public bool HasExited { get { return !m_oThread.IsAlive; } }

        public void Dispose()
        {
            if (m_oThread.IsAlive)
            {
                string strDialog = Close();
                while (strDialog != null) strDialog = Answer(true);
            }
            // the domain stays loaded: unloading a domain that ran Windows Forms crashes Mono
            m_oThread.Join(20000);
        }
    }

    /// <summary>Runs inside the program's AppDomain; every member works on the program's UI thread.</summary>
    public static class InProgram
    {
        private static IAsyncResult s_oPending;
        private static Form[] s_oOpenBefore = new Form[0];
        private static readonly List<KeyValuePair<object, string>> s_oSent = new List<KeyValuePair<object, string>>();
        private static int s_iNextSent;

        static InProgram()
        {
            // every call into a movie, as the movie would receive it
            f_in_box__control.OnCallFunction += (oSender, strRequest) => { lock (s_oSent) s_oSent.Add(new KeyValuePair<object, string>(oSender, strRequest)); };
        }

        public static void Dispatch()
        {
            AppDomain oDomain = AppDomain.CurrentDomain;
            MethodInfo oMethod = typeof(InProgram).GetMethod((string)oDomain.GetData("method"));
            oDomain.SetData("result", oMethod.Invoke(null, (object[])oDomain.GetData("args")));
        }

        private static MainFrame Frame()
        {
            return OpenForms().OfType<MainFrame>().FirstOrDefault();
        }

        /// <summary>The open forms; the wait overlay's own thread opens and closes its form meanwhile, so the copy is taken again when that happened during it.</summary>
        private static Form[] OpenForms()
        {
            while (true)
            {
                try { return Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { }
            }
        }

        private static object OnUi(Func<object> oFunction)
        {
            return Frame().Invoke(oFunction);
        }

        public static string Page()
        {
            MainFrame oFrame = Frame();
            if (oFrame == null || !MainFrame.Loaded) return null;
            return (string)oFrame.Invoke(new Func<object>(() => oFrame.Visible && oFrame.CurrentContentForm != null ? oFrame.CurrentContentForm.GetType().Name : null));
        }

        /// <summary>Starts the call on the UI thread and waits until it is done or a dialog is open.</summary>
        private static string Await(Action oAction)
        {
            // a dialog that was open before the call (the one the movie plays in) is not its answer,
            // nor is the wait dialog, which asks the user nothing
            s_oOpenBefore = (Form[])OnUi(() => OpenForms().Where(f => f.Modal && f.Visible).ToArray());
            s_oPending = Frame().BeginInvoke(oAction);
            return WaitPending();
        }

        private static string WaitPending()
        {
            Stopwatch oWatch = Stopwatch.StartNew();
            while (oWatch.Elapsed.TotalSeconds < 60)
            {
                MainFrame oFrame = Frame();
                if (s_oPending.IsCompleted || oFrame == null) return null;
                string strDialog = (string)oFrame.Invoke(new Func<object>(() => OpenForms().Where(f => f.Modal && f.Visible && !s_oOpenBefore.Contains(f) && !(f is WaitDialog)).Select(f => f.Text).LastOrDefault()));
                if (strDialog != null) return strDialog;
                Thread.Sleep(50);
            }
            throw new TimeoutException("the program did not answer");
        }

        public static string Flash(string strTarget, string strArea, string strClass, string strAction, string[] strParameters)
        {
            MainFrame oFrame = Frame();
            FlashControl oControl = (FlashControl)OnUi(() =>
                strTarget == "Pensum" ? (object)oFrame.PensumSelection.EmbeddedGUIControl
                : strTarget == "Menubar" ? MenubarForm.Instance.EmbeddedGUIControl
                : strTarget == "Dialog" ? OpenForms().OfType<IndependentFlashWindow>().Last().EmbeddedGUIControl
                : oFrame.CurrentContentForm.EmbeddedGUIControl);
            // the movie's ExternalInterface call, as the Flash object hands it to the control
            string strRequest = "<invoke name=\"FlashCall\" returntype=\"xml\"><arguments>"
                + string.Concat(new[] { strArea, strClass, strAction }.Concat(strParameters).Select(p => "<string>" + SecurityElement.Escape(p) + "</string>"))
                + "</arguments></invoke>";
            // an exception of a handler goes to Application.ThreadException, as from the control's event
            return Await(() =>
            {
                try { oControl.FlashCall(oControl, strRequest); }
                catch (Exception ex)
                {
                    AppDomain.CurrentDomain.SetData("error", ex.ToString());
                    Application.OnThreadException(ex);
                }
            });
        }

        public static string[] NextSent(string strFunction)
        {
            Stopwatch oWatch = Stopwatch.StartNew();
            while (oWatch.Elapsed.TotalSeconds < 60)
            {
                string[] strArguments = (string[])OnUi(() =>
                {
                    object oMovie = Frame().CurrentContentForm.EmbeddedGUIControl.Controls.OfType<f_in_box__control>().First();
                    lock (s_oSent)
                    {
                        int i = s_oSent.FindIndex(s_iNextSent, c => c.Key == oMovie && XElement.Parse(c.Value).Attribute("name").Value == strFunction);
                        if (i < 0) return null;
                        s_iNextSent = i + 1;
                        return Arguments(s_oSent[i].Value);
                    }
                });
                if (strArguments != null) return strArguments;
                string strDialog = (string)OnUi(() => OpenForms().Where(f => f.Modal && f.Visible && !(f is WaitDialog)).Select(f => f.Text).LastOrDefault());
                if (strDialog != null) throw new InvalidOperationException("the program shows \"" + strDialog + "\" instead of calling " + strFunction);
                Thread.Sleep(50);
            }
            throw new TimeoutException("the program did not call " + strFunction);
        }

        /// <summary>The texts of a call's arguments, items of arrays one by one; true, false and null by their names.</summary>
        private static string[] Arguments(string strRequest)
        {
            return XElement.Parse(strRequest).Element("arguments").Descendants().Where(e => !e.HasElements && e.Name != "array" && e.Name != "property")
                .Select(e => e.Name == "string" || e.Name == "number" ? e.Value : e.Name.LocalName).ToArray();
        }

        public static string Answer(bool bFirstButton)
        {
            OnUi(() =>
            {
                Form oDialog = OpenForms().Last(f => f.Modal && f.Visible && !(f is WaitDialog));
                if (oDialog is MDMessageBox)
                {
                    MessageBoxButtons oButtons = (MessageBoxButtons)typeof(MDMessageBox).GetField("s_oButtons", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    bool bYesNo = oButtons == MessageBoxButtons.YesNo || oButtons == MessageBoxButtons.YesNoCancel;
                    MDMessageBox.DialogResult = !bFirstButton ? DialogResult.No : bYesNo ? DialogResult.Yes : DialogResult.OK;
                }
                oDialog.Close();
                return null;
            });
            return WaitPending();
        }

        public static string Click(string strControl)
        {
            return Await(() =>
            {
                Form oForm = OpenForms().LastOrDefault(f => f.Modal && f.Visible) ?? Frame();
                Control oControl = All(oForm).First(c => c.Name == strControl || c.Text == strControl);
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oControl, new object[] { EventArgs.Empty });
            });
        }

        private static IEnumerable<Control> All(Control oParent)
        {
            return oParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        public static object Message(int iMessage, int iWParam)
        {
            return OnUi(() =>
            {
                MainFrame oFrame = Frame();
                object[] oArgs = { System.Windows.Forms.Message.Create(oFrame.Handle, iMessage, new IntPtr(iWParam), IntPtr.Zero) };
                typeof(MainFrame).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oFrame, oArgs);
                return null;
            });
        }

        public static object Drag(int iWidth, int iHeight)
        {
            return OnUi(() =>
            {
                // Windows raises ResizeBegin on WM_ENTERSIZEMOVE and ResizeEnd on WM_EXITSIZEMOVE
                MainFrame oFrame = Frame();
                typeof(Form).GetMethod("OnResizeBegin", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oFrame, new object[] { EventArgs.Empty });
                oFrame.Size = new System.Drawing.Size(iWidth, iHeight);
                typeof(Form).GetMethod("OnResizeEnd", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oFrame, new object[] { EventArgs.Empty });
                return null;
            });
        }

        public static string[][] Sent(string strFunction)
        {
            lock (s_oSent)
            {
                return s_oSent.Where(c => XElement.Parse(c.Value).Attribute("name").Value == strFunction).Select(c => Arguments(c.Value)).ToArray();
            }
        }

        public static string Close()
        {
            // as the user does, wait until the wait overlay is gone: under it the main window does not close, and its thread would outlive it
            Thread oOverlay = (Thread)typeof(WaitDialog).GetField("s_oDialogThread", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            if (oOverlay != null) oOverlay.Join(30000);
            MainFrame oFrame = Frame();
            return oFrame == null ? null : Await(() => oFrame.Close());
        }

        public static object Field(string strPath)
        {
            string[] strNames = strPath.Split('.');
            return OnUi(() => strNames[0] == "LearnGroupSelection" ? Resolve(LearnGroupSelection.Instance, strNames, 1) : Resolve(Frame().CurrentContentForm, strNames, 0));
        }

        private static object Resolve(object oValue, string[] strNames, int i)
        {
            if (i == strNames.Length || oValue == null)
            {
                if (oValue is IEnumerable && !(oValue is string)) return ((IEnumerable)oValue).Cast<object>().Select(Text).ToArray();
                return oValue is string || oValue is int || oValue is bool || oValue == null ? oValue : oValue.ToString();
            }
            int iIndex;
            if (int.TryParse(strNames[i], out iIndex)) return Resolve(((IList)oValue)[iIndex], strNames, i + 1);
            object oNext = Member(oValue, strNames[i].TrimEnd('[', ']'));
            if (strNames[i].EndsWith("[]")) return ((IEnumerable)oNext).Cast<object>().Select(o => Resolve(o, strNames, i + 1)).Select(Text).ToArray();
            return Resolve(oNext, strNames, i + 1);
        }

        /// <summary>An item of a list as text, a list itself as "[a, b]".</summary>
        private static string Text(object oValue)
        {
            if (oValue is IEnumerable && !(oValue is string)) return "[" + string.Join(", ", ((IEnumerable)oValue).Cast<object>().Select(Text)) + "]";
            return oValue == null ? null : oValue.ToString();
        }

        private static object Member(object oValue, string strName)
        {
            for (Type oType = oValue.GetType(); oType != null; oType = oType.BaseType)
            {
                const BindingFlags FLAGS = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                FieldInfo oField = oType.GetField(strName, FLAGS);
                if (oField != null) return oField.GetValue(oValue);
                PropertyInfo oProperty = oType.GetProperty(strName, FLAGS);
                if (oProperty != null) return oProperty.GetValue(oValue, null);
                MethodInfo oMethod = oType.GetMethod(strName, FLAGS, null, Type.EmptyTypes, null);
                if (oMethod != null) return oMethod.Invoke(oValue, null);
            }
            throw new MissingMemberException(oValue.GetType().Name, strName);
        }

        public static object Read(string strExpression)
        {
            return OnUi(() =>
            {
                string[] strParts = strExpression.Split('.');
                int i = 2;
                Type oType = strParts[0] == "Application" ? typeof(Application) : typeof(MainFrame).Assembly.GetType("Priderex.MemoduxPlus." + strParts[0] + "." + strParts[1]);
                if (oType == typeof(Application)) i = 1;
                object oValue = null;
                for (; i < strParts.Length; i++)
                {
                    PropertyInfo oProperty = (oValue == null ? oType : oValue.GetType()).GetProperty(strParts[i]);
                    oValue = oProperty.GetValue(oValue, null);
                }
                return oValue is string || oValue is bool || oValue is int || oValue == null ? oValue : oValue.ToString();
            });
        }
    }
}
