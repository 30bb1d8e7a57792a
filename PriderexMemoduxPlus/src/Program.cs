/*
 * Starts the application: it sets the database connection, installs a handler for UI thread
 * exceptions, and runs the main frame only if no other process holds the instance mutex. Errors
 * that escape startup or Application.Run are shown to the user and logged. UI thread exceptions go
 * to Application_ThreadException instead, which tries to return to the main navigation and ends
 * the application if that also fails.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB.HelperClasses;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus
{
    internal static class Program
    {
        private static Logger logger = Logger.getLogger(typeof (MainFrame));

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            DbUtils.ActualConnectionString = "Database=" + @"./res/DB/MD-PLUS" + ";Charset=ISO8859_1;ServerType=1;User=SYSDBA;ClientLibrary=libfbclient.so.2;Pooling=false";

            try
            {
                // Turns off the Windows Forms check that throws when a control is used from a
                // thread other than the one that created it.
                Control.CheckForIllegalCrossThreadCalls = false;

                // Add the event handler for handling UI thread exceptions to the event.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.Automatic);
                // Registered before Application.Run, so exceptions on the UI thread reach this
                // handler instead of the default error dialog.
                Application.ThreadException += Application_ThreadException;

                // The mutex name joins the product name and version. A second start of the same
                // version is refused, while a different version gets its own mutex and can run
                // alongside.
                var ApplicationMutex = new Mutex(false, Application.ProductName +
                    "Mutex" + Application.ProductVersion);
                // WaitOne with a zero timeout returns at once: true if this process now owns the
                // mutex, false if another instance holds it.
                if (ApplicationMutex.WaitOne(0, false))
                {
                    Application.Run(MainFrame.Instance);
                    // Application.Run blocks until the main frame closes, so the mutex is held for
                    // the whole session and released after a normal return.
                    ApplicationMutex.ReleaseMutex();
                    ApplicationMutex.Close();
                }
                else
                {
                    MDMessageBox.Show(null,
                                      "MemoduxPLUS ist bereits geöffnet.",
                                      "MemoduxPLUS", MessageBoxButtons.OK,
                                      MessageBoxIcon.Information);
                }
            }
            catch (Exception e)
            {
                // Reached for exceptions raised during startup or escaping Application.Run. The
                // user sees a generic German message asking them to reinstall or contact the
                // manufacturer.
                string strMessageToUser =
                    "Ein unerwarteter Fehler ist aufgetreten, sollte das Problem anhalten, " +
                    "installiere Memodux neu oder wende dich an den Hersteller.";
                MDMessageBox.Show(strMessageToUser,
                                  "MemoduxPLUS - unerwarteter Fehler", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);

                // Logging failures are swallowed, so the error path itself cannot throw out of
                // Main.
                try
                {
                    logger.Error(
                        "Unerwarteter Fehler:\r\nInnerException: '"
                        + e.InnerException
                        + "'\r\nMessage: '"
                        + e.Message
                        + "'\r\nSource: '"
                        + e.Source
                        + "'\r\nData: '"
                        + e.Data
                        + "'\r\nStackTrace: '"
                        + e.StackTrace
                        + "'", "Main");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Handle the UI exceptions by showing a dialog box, logging the error and
        /// returning to the main navigation; exits the application if that fails.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            string strMessageToUser =
                    "Ein unerwarteter Fehler ist aufgetreten, sollte das Problem anhalten, " +
                    "installiere Memodux neu oder wende dich an den Hersteller.";
            MDMessageBox.Show(strMessageToUser,
                              "MemoduxPLUS - unerwarteter Fehler", MessageBoxButtons.OK,
                              MessageBoxIcon.Error);


            bool bCloseDlg = true;

            try
            {
                try
                {
                    logger.Error(
                        "Unerwarteter Fehler:\r\nInnerException: '"
                        + e.Exception.InnerException
                        + "'\r\nMessage: '"
                        + e.Exception.Message
                        + "'\r\nSource: '"
                        + e.Exception.Source
                        + "'\r\nData: '"
                        + e.Exception.Data
                        + "'\r\nStackTrace: '"
                        + e.Exception.StackTrace
                        + "'", "Application_ThreadException");
                }
                catch
                {
                }

                // Closes the current content form and then loads the main navigation, so after an
                // error the user lands back on the start screen.
                MainFrame.Instance.CurrentContentForm.ExternalContentClose(true, out bCloseDlg, true);
                MainFrame.Instance.SetLayout(new MainNavigationForm(), true);
            }
            catch (Exception exc)
            {
                // Reached when closing the form or loading the main navigation failed too. The
                // user is told again, the second error is logged, and the application is ended.
                strMessageToUser =
                    "Ein unerwarteter Fehler ist aufgetreten, sollte das Problem anhalten, " +
                    "installiere Memodux neu oder wende dich an den Hersteller.";
                MDMessageBox.Show(strMessageToUser,
                                  "MemoduxPLUS - unerwarteter Fehler", MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);

                try
                {
                    logger.Error(
                        "Unerwarteter Fehler:\r\nInnerException: '"
                        + exc.InnerException
                        + "'\r\nMessage: '"
                        + exc.Message
                        + "'\r\nSource: '"
                        + exc.Source
                        + "'\r\nData: '"
                        + exc.Data
                        + "'\r\nStackTrace: '"
                        + exc.StackTrace
                        + "'", "Application_ThreadException");
                }
                catch
                {
                }

                // Application.Exit closes all forms, which makes Application.Run in Main return
                // and the mutex be released.
                Application.Exit();
            }
        }
    }
}
