/*
 * Shows a borderless, topmost overlay laid exactly over the main window while long work runs,
 * drawn from a screenshot of that window with a wait cursor. DisplayDialog starts a separate
 * thread whose InitAndDisplayDlg builds the single static instance and runs it modally, so the
 * overlay has its own message loop while the calling thread is busy. Closing is cooperative:
 * CloseDialog only sets a static flag, and a 500 ms timer on the dialog thread polls that flag and
 * tears the form down. It also clears the instance so the next DisplayDialog can start another. A
 * 20-second timer calls CloseDialog itself if nobody else does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.Tools;
using Timer = System.Windows.Forms.Timer;

namespace Priderex.MemoduxPlus.GUI.CSharp {
    public class WaitDialog : Form {
        private static Logger logger = Logger.getLogger(typeof(WaitDialog));
        private IContainer components;

        #region Attribute
        /// <summary>
        /// These static fields are shared between the thread that calls DisplayDialog and
        /// CloseDialog and the dialog thread. DisplayDialog only creates an instance when none
        /// exists, and the close timer sets it back to null on teardown.
        /// </summary>
        private static WaitDialog s_oInstance;
        private static Thread s_oDialogThread;
        private static Point s_oLocation;
        private static Size s_oSize;
        private static bool s_bClose = false;
        private static bool s_bPainted;
        private static Timer s_oTimeOutTimer;
        private static Bitmap s_oBackground;
        /// <summary>
        /// Starts true, so the close poll is not held back before any dialog has run.
        /// InitAndDisplayDlg sets it false while configuring the form and true again just before
        /// ShowDialog.
        /// </summary>
        private static bool s_bIsInitComplete = true;
        private Timer m_oWaitForCloseTimer;
        #endregion

        #region dispose
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitDialog));
            this.SuspendLayout();
            // 
            // WaitDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(509, 333);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WaitDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WaitDialog";
            this.ResumeLayout(false);

        }
        #endregion

        #region Konstruktoren
        private WaitDialog() {
            InitializeComponent();
            // The following instructions initialise the double buffering.

            this.DoubleBuffered = true;
            // The timeout timer is static but recreated by every constructor, so it belongs to the
            // current dialog. As a Windows Forms timer created on the dialog thread, it ticks
            // through that thread's modal message loop.
            s_oTimeOutTimer = new Timer();
            s_oTimeOutTimer.Interval = 20000;
            s_oTimeOutTimer.Tick += new System.EventHandler(s_oTimeOutTimer_Tick);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // The close poll starts at construction, before the form is shown. The
            // s_bIsInitComplete check in its tick keeps it from closing a form that is still being
            // set up.
            m_oWaitForCloseTimer = new Timer();
            m_oWaitForCloseTimer.Interval = 500;
            m_oWaitForCloseTimer.Tick += new EventHandler(m_oWaitForCloseTimer_Tick);
            m_oWaitForCloseTimer.Start();
            TopMost = true;
            Shown += new EventHandler(WaitDialog_Shown);
        }
        #endregion

        #region EventHandling

        #region WaitDialog_Shown
        //Sonst wird das TopMost nicht ausgewertet im WaitDialog beim Öffnen
        private void WaitDialog_Shown(object sender, EventArgs e) {
            // If CloseDialog has already run, the overlay is not raised again.
            if (!s_bClose) {
                TopMost = true;
                BringToFront();
            }
            // The main window is activated in every case, so it regains activation while the
            // overlay sits on top of it.
            MainFrame.Instance.Activate();
        }
        #endregion

        #region m_oWaitForCloseTimer_Tick
        private void m_oWaitForCloseTimer_Tick(object sender, EventArgs e) {
            // Both conditions are needed: a close was requested and InitAndDisplayDlg has finished
            // configuring the form. Close ends ShowDialog, which lets the dialog thread finish;
            // DisplayDialog waits for exactly that before starting a new thread.
            if (s_bClose && s_bIsInitComplete) {
                try {
                    MainFrame.Instance.Activate();
                    m_oWaitForCloseTimer.Stop();
                    Close();
                    base.Dispose();
                    // Clearing the instance is what lets the next DisplayDialog create a new
                    // dialog.
                    s_oInstance = null;
                    s_oTimeOutTimer.Stop();
                } catch (Exception ex) {
                    logger.Warning("Unbekannte Exception: " + ex.Message, "m_oWaitForCloseTimer_Tick");
                }
                GC.Collect();
                MainFrame.Instance.Activate();
            }
        }
        #endregion

        #region s_oTimeOutTimer_Tick
        /// <summary>
        /// Stops itself first so it fires only once, then closes through the same flag as any
        /// caller. The overlay therefore lasts at most about 20 seconds plus one 500 ms poll.
        /// </summary>
        private void s_oTimeOutTimer_Tick(object sender, EventArgs e) {
            s_oTimeOutTimer.Stop();
            logger.Info("Der WaitDialog war nach 20 Sekunden noch immer geöffnet und wird jetzt beendet", "s_oTimeOutTimer_Tick");
            CloseDialog();
        }
        #endregion

        #endregion

        #region öffentliche Methoden
        /// <summary>
        /// Does nothing while an instance exists or a dialog thread is starting one, so repeated
        /// calls show a single overlay. Otherwise it polls every 10 ms until any earlier dialog
        /// thread has stopped. It then clears the close flag, so a stale request cannot close the
        /// new dialog, and starts the dialog thread.
        /// </summary>
        public static void DisplayDialog() {
            Thread.BeginCriticalRegion();
            s_bPainted = false;
            if (s_oInstance == null && (s_bClose || s_oDialogThread == null || !s_oDialogThread.IsAlive)) {
                //Warte, wenn noch eine Instanz läuft
                while (s_oInstance != null) {
                    Thread.Sleep(10);
                }
                //Warte, wenn noch ein Dialogthread läuft
                if (s_oDialogThread != null && s_oDialogThread.ThreadState != ThreadState.Unstarted) {
                    while (s_oDialogThread.ThreadState != ThreadState.Stopped) {
                        Thread.Sleep(10);
                    }
                }
                // The main window loses TopMost so the overlay can sit above it; CloseDialog
                // restores the setting afterwards.
                MainFrame.Instance.TopMost = false;
                s_bClose = false;
                s_oDialogThread = new Thread(InitAndDisplayDlg);
                s_oDialogThread.Start();
            }
            Thread.EndCriticalRegion();
        }

        /// <summary>
        /// Returns at once without waiting for the overlay to disappear, since the actual close
        /// happens on the next 500 ms poll. The main window becomes TopMost again only when
        /// full-screen mode is enabled.
        /// </summary>
        public static void CloseDialog() {
            try {
                Thread.BeginCriticalRegion();
                CloseDlg = true;
                MainFrame.Instance.TopMost = MainFrame.Instance.IsFullScreenEnabled;
                Thread.EndCriticalRegion();

            } catch (Exception e) {
                logger.Error(e.Message + " in " + e.Source, "CloseDialog");
            }
        }
        #endregion

        #region private Methoden
        /// <summary>
        /// Runs on the dialog thread and blocks in ShowDialog until the close timer closes the
        /// form.
        /// </summary>
        private static void InitAndDisplayDlg() {
            Thread.BeginCriticalRegion();
            s_bIsInitComplete = false;
            s_oInstance = new WaitDialog();
            if (s_oInstance != null) {
                try {
                    // Location and size are kept in statics because the paint handler captures the
                    // screen from exactly this rectangle.
                    s_oLocation = new Point(MainFrame.Instance.Location.X, MainFrame.Instance.Location.Y);
                    s_oSize = MainFrame.Instance.Size;
                    if (s_oInstance != null) {
                        s_oInstance.StartPosition = FormStartPosition.Manual;
                    }
                    if (s_oInstance != null) {
                        s_oInstance.Size = s_oSize;
                    }
                    if (s_oInstance != null) {
                        s_oInstance.Location = new Point(s_oLocation.X, s_oLocation.Y);
                    }
                    if (s_oInstance != null) {
                        s_oInstance.Paint += new System.Windows.Forms.PaintEventHandler(s_oInstance_Paint);
                    }
                    // The timeout starts only once the form is configured. s_bIsInitComplete
                    // becomes true right before ShowDialog, so a pending close request takes
                    // effect on the first poll of the modal loop.
                    if (s_oInstance != null) {
                        s_oTimeOutTimer.Start();
                        s_bIsInitComplete = true;
                        s_oInstance.ShowDialog();
                    }
                } catch (NullReferenceException) {
                    // On failure the timeout timer is stopped, so it cannot fire for a dialog that
                    // never opened. A ThreadAbortException is swallowed without logging.
                    s_oTimeOutTimer.Stop();
                    logger.Warning("NullReferenceException beim Initialisieren des Dialoges.", "InitAndDisplayDlg");
                    s_oInstance = null;
                    s_bIsInitComplete = true;
                } catch (ThreadAbortException ) {
                } catch (Exception ex) {
                    s_oTimeOutTimer.Stop();
                    logger.Warning("Unbekannte Exception: " + ex.Message, "InitAndDisplayDlg");
                    s_oInstance = null;
                    s_bIsInitComplete = true;
                }
            }
            Thread.EndCriticalRegion();
        }

        /// <summary>
        /// Only the first paint after DisplayDialog captures the screen; s_bPainted then stays true
        /// until the next DisplayDialog resets it.
        /// </summary>
        static void s_oInstance_Paint(object sender, PaintEventArgs e) {
            Thread.BeginCriticalRegion();
            if (!s_bPainted) {
                try {
                    if (s_oInstance != null) {
                        if (s_oBackground != null) {
                            s_oBackground.Dispose();
                        }
                        s_oBackground = new Bitmap(s_oInstance.Width, s_oInstance.Height);
                    }
                    if (s_oBackground != null) {
                        using (Graphics gg = Graphics.FromImage(s_oBackground)) {
                            // The screen inside the main window's rectangle is drawn directly for
                            // this paint and also copied into the bitmap. The bitmap then becomes
                            // the background image, so later repaints show the same snapshot
                            // without capturing again.
                            e.Graphics.CopyFromScreen(s_oLocation, new Point(0, 0), s_oSize);
                            gg.CopyFromScreen(s_oLocation, new Point(0, 0), s_oSize);
                        }
                    }
                    if (s_oInstance != null && s_oBackground != null) {
                        s_oInstance.BackgroundImage = s_oBackground;
                    }
                    if (s_oInstance != null) {
                        s_oInstance.Cursor = Cursors.WaitCursor;
                    }
                    s_bPainted = true;
                } catch (NullReferenceException) {
                    logger.Warning("NullReferenceException beim Zeichnen des Bildes.", "s_oInstance_Paint");

                } catch (Exception ex) {
                    // Mono's CopyFromScreen (X11) throws for a region partly off the screen, where
                    // Windows copies what is on it; the overlay then stays without the snapshot.
                    s_bPainted = true;
                    logger.Warning("Exception beim Zeichnen des Bildes: " + ex.Message, "s_oInstance_Paint");
                }
            }
            Thread.EndCriticalRegion();
        }
        #endregion

        #region Properties
        public static bool CloseDlg {
            set { s_bClose = value; }
            get { return s_bClose; }
        }
        public static void setActiv() {
            if (s_oInstance != null) {
                s_oInstance.Activate();
            }
        }
        /// <summary>
        /// Tells callers whether the snapshot has been taken since the last DisplayDialog.
        /// </summary>
        public static bool Painted {
            get { return s_bPainted; }
        }
        #endregion
    }
}
