/*
 * Hosts the program's one main window, a panel that holds three embedded forms: the lesson picker,
 * the menu bar and the current page, each placed at fixed fractions of the panel. SetLayout
 * switches pages by hooking the outgoing page's fade events, which change the background images,
 * swap the embedded form and dispose of the page before last. Maximize is replaced by a borderless
 * full-screen mode that keeps a width-to-height ratio of 4 to 2.895. In normal mode, Resize
 * computes a ratio-correct size into m_iNewWidth and m_iNewHeight during a drag, and ResizeEnd
 * applies it. Closing asks the current page and, if needed, the user, then stores the selected
 * lessons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.Tools;
using System.Threading;
using System.IO;
using Priderex.MemoduxPlus.DB;

namespace Priderex.MemoduxPlus.BL
{
    /// <summary>
    /// Summary description for MainFrame.
    /// </summary>
    public class MainFrame : System.Windows.Forms.Form
    {
        #region Klassenvariablen

        /// <summary>
        /// Die Lektions‑Auswahl, die sich links im Fenster befindet.
        /// </summary>
        private PensumSelectionForm m_oPensumSelectionForm;

        /// <summary>
        /// Die Menüleiste ganz oben. Mit dem letztem Punkt “Next” wird der 
        /// nächste Dialog in der Sèquenz angezeigt.
        /// </summary>
        private MenubarForm m_oMenubarForm;

        /// <summary>
        /// Der aktuelle Dialog, der als Inhalt angezeigt wird (=Content beim 
        /// Klassennamen also “ContentForm”).
        /// </summary>
        private ContentForm m_oCurrentContentForm;

        /// <summary>
        /// Der vorige, also letzte angezeigte GUI.
        /// </summary>
        private ContentForm m_oPreviousContentForm = null;

        /// <summary>
        /// Das zu löschende GUI.
        /// </summary>
        private ContentForm m_oContentFormToDelete = null;

        /// <summary>
        /// Der nächste anzuzeigende GUI.
        /// </summary>
        private ContentForm m_oNextContentForm = null;

        /// <summary>
        /// Haupt- oder Allgemein - Backgrounimage (Hintergrundbild).
        /// </summary>
        private System.Drawing.Image m_oBackgroundImage;

        /// <summary>
        /// Der Timer der nachdem das PensumSelectionForm geladen ist auf 
        /// start gesetzt wird -- 200ms Verzögerung damit laden der Bilder
        /// schneller gestartet werden kann (Verbesserung eines Bugs) 
        /// </summary>
        private System.Windows.Forms.Timer m_oPensumSelectionLoadTimer = null;

        /// <summary>
        /// Ich nutze einen Zähler um bei max. zehn Versuchen die Pensumimages 
        /// zu laden aussteigen zu können
        /// </summary>
        private int m_iTryLoadImagesCounter = 0;

        /// <summary>
        /// Setzt entsprechende Variable wenn der Nutzer die Größe dieses Form ändert
        /// Von Mausoperation abhänging!
        /// </summary>
        private bool m_bIsSizing = false;

        /// <summary>
        /// Der aktuelle Zustand des Fensterszustandes vor Resize
        /// </summary>
        private FormWindowState m_oCurrentWindowState;
        /// <summary>
        /// Am Bildschirmrand anliegenden Fenster-Schließen-Buttons und Resize-by-Buttons
        /// </summary>
        private Priderex.MemoduxPlus.GUI.CSharp.AlternateControlBox m_oAlternateControlBox;

        /// <summary>
        /// Set by MainFrame_Resize when the tracked state flips between Normal and Maximized; while
        /// true, that same call skips the aspect-ratio recalculation.
        /// </summary>
        private bool m_bWindowStateChanged;

        /// <summary>
        /// Die neue Breite der Anwendung
        /// </summary>
        private int m_iNewWidth;

        /// <summary>
        /// Die neue Höhe der Anwendung
        /// </summary>
        private int m_iNewHeight;

        /// <summary>
        /// Outer size at the start of a drag or a resize. Size.Empty means there is no reference,
        /// which turns off the ratio snapping in MainFrame_Resize.
        /// </summary>
        private Size m_oBeforeResizeSize = Size.Empty;

        /// <summary>
        /// Starts empty, so the first ChangeBackgroundImage call always loads the main, picker and
        /// menu backgrounds.
        /// </summary>
        private string m_strLastBackgroundImage = "";

        /// <summary>
        /// Read by MainFrame_FormClosing; Close(bool) sets it, and it is never reset afterwards.
        /// </summary>
        private bool m_bShowDlg = true;

        /// <summary>
        /// Outer size when a drag begins; ResizeEnd compares against it to decide whether anything
        /// changed.
        /// </summary>
        private Size m_oSizeBeforeMoveResize;

        private bool m_bActivTopMost;

        /// <summary>
        /// Set by SetFullScreenMode. While true, MainFrame_Resize leaves the snapshot and restore
        /// steps to the caller.
        /// </summary>
        private bool m_bFullscreenModeChanging;

        private Rectangle m_oRestoreBounds;

        private System.Windows.Forms.Panel m_oAntiFlarePanel;

        private bool m_bIsMainFrameActive = false;

        /// <summary>
        /// Initial outer size of the window, applied in InitializeComponent before full screen
        /// takes over.
        /// </summary>
        private Size m_oDrawingSize = new Size(999, 750);

        /// <summary>
        /// While true, WndProc swallows all system-command messages and passes every other message
        /// to the base class.
        /// </summary>
        private bool m_bIsDoEvents;

        /// <summary>
        /// Window state saved on entering full screen so it can be restored on leaving; a minimized
        /// window is saved as Normal.
        /// </summary>
        private FormWindowState _oldWindowState;

        /// <summary>
        /// Bounds and client size before full screen. Restoring client size after bounds keeps the
        /// inner area exact once the border comes back.
        /// </summary>
        private Rectangle _oldDesktopBounds;

        private Size _oldClientSize;

        /// <summary>
        /// Shared logger used for warnings and info messages from this class.
        /// </summary>
        private static Logger logger = Logger.getLogger(typeof(MainFrame));

        /// <summary>
        /// Die Instanz dieser Klasse
        /// </summary>
        private static MainFrame s_oMainFrame = null;

        /// <summary>
        /// Becomes true only after the constructor has returned, so SetCursor does nothing while
        /// the window is still being built.
        /// </summary>
        private static bool s_bIsLoaded = false;

        private delegate void AddPanelDelegate(Panel oPanel);

        private delegate void RemovePanelDelegate();
        #endregion

        #region Konstruktoren & Destruktoren
        /// <summary>
        /// Der Konstruktor: 
        /// </summary>
        private MainFrame()
        {
            // The start page depends on whether any user profile exists: with one or more profiles
            // the user picks one, otherwise a profile must be created. This must run before
            // InitializeComponent, which embeds m_oCurrentContentForm.
            if (ObjectLoader.loadUser().Count > 0)
            {
                m_oCurrentContentForm = new ChooseUserProfilForm();
            }
            else
            {
                m_oCurrentContentForm = new CreateUserProfilForm();
            }

            // Turns off the WinForms cross-thread access check for every control in the process,
            // not just this form.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            // Anzeigefläche vergrößern
            InitializeComponent();
            // Needs the picker and menu forms, so it can only run after InitializeComponent has
            // created them.
            ChangeBackgroundImage(m_oCurrentContentForm);

            // The custom control box must exist before SetMaximize below, which sizes and shows
            // it; it starts hidden and appears only in full screen.
            m_oAlternateControlBox = new AlternateControlBox();
            m_oAlternateControlBox.Visible = false;
            m_oContentPanel.Controls.Add(m_oAlternateControlBox);
            m_oAlternateControlBox.MinimizeClick += new Priderex.MemoduxPlus.GUI.CSharp.AlternateControlBox.MinimizeClickEventHandler(m_oAlternateControlBox_MinimizeClick);
            m_oAlternateControlBox.RestoreClick += new Priderex.MemoduxPlus.GUI.CSharp.AlternateControlBox.RestoreClickEventHandler(m_oAlternateControlBox_RestoreClick);
            m_oAlternateControlBox.CloseClick += new Priderex.MemoduxPlus.GUI.CSharp.AlternateControlBox.CloseClickEventHandler(m_oAlternateControlBox_CloseClick);

            // Wichtig: Meine Eigenschaften dürfen erst nach InitializeComponent gesetzt werden sonst
            //          wird von diesem wieder überschrieben...
            m_oRestoreBounds = new System.Drawing.Rectangle(this.Location, this.Size);
            // Own record of the window state, kept apart from WindowState because full screen runs
            // in Normal state with screen-sized bounds.
            m_oCurrentWindowState = FormWindowState.Normal;

            this.Move += new System.EventHandler(this.MainFrame_Move);
            this.ResizeBegin += new System.EventHandler(this.MainFrame_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.MainFrame_ResizeEnd);
            this.Load += new EventHandler(MainFrame_Load);
            this.FormClosing += new FormClosingEventHandler(MainFrame_FormClosing);
            this.Shown += new System.EventHandler(this.MainFrame_Shown);
            // wird nach MainFrame_Shown aufgerufen
            this.m_oPensumSelectionForm.Shown += new System.EventHandler(this.m_oPensumSelectionForm_Shown);
            this.Resize += new System.EventHandler(MainFrame_Resize);
            this.m_oContentPanel.MouseLeave += new System.EventHandler(m_oContentPanel_MouseLeave);
            this.m_oContentPanel.MouseEnter += new System.EventHandler(m_oContentPanel_MouseEnter);
            this.MouseLeave += new System.EventHandler(m_oContentPanel_MouseLeave);
            this.MouseEnter += new System.EventHandler(m_oContentPanel_MouseEnter);
            this.Activated += new System.EventHandler(this.MainFrame_Activated);
            this.Deactivate += new System.EventHandler(this.MainFrame_Deactivate);
            // Together with double buffering, these styles make the form paint itself in one pass
            // to reduce flicker during fades and resizes.
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            // The window starts in borderless full screen. Every resize event above is already
            // wired, and SetFullScreenMode unhooks Resize while it changes bounds.
            SetMaximize();

        }

        private void MainFrame_Shown(object sender, EventArgs e)
        {
            // Removes a leftover database file under the startup folder's res\DB path once the
            // window is visible. A failure is only logged, so startup goes on.
            try
            {
                if (File.Exists(Application.StartupPath + "\\res\\DB\\OLD_DB")) { File.Delete(Application.StartupPath + "\\res\\DB\\OLD_DB"); }
            }
            catch (Exception ex)
            {
                logger.Warning("Fehler beim Löschen des Datenbankbackups.\r\n" + ex.Message + "\r\n" + ex.StackTrace, "MainFrame_Shown");
            }
        }

        private void MainFrame_Deactivate(object sender, EventArgs e)
        {
            // Outside full screen, a loss of focus is reported to WaitDialog; in full screen
            // nothing happens.
            if (!this._isFullScreenEnabled) { WaitDialog.setActiv(); }
        }

        private void MainFrame_Activated(object sender, EventArgs e)
        {
        }

        private void MainFrame_Move(object sender, EventArgs e)
        {
            // Restore and SetMaximize hide the panel while they rearrange it; any move of the
            // window shows it again.
            m_oContentPanel.Visible = true;
        }

        private void m_oContentPanel_MouseEnter(object sender, EventArgs e)
        {
            // Entering the content area clears the picker's hover flag. The picker sits inside
            // this panel, so leaving the panel may only mean entering the picker.
            m_oPensumSelectionForm.SetMouseIsOver(false);
        }

        private void m_oContentPanel_MouseLeave(object sender, EventArgs e)
        {
            // The pointer is converted to panel coordinates so it can be compared with the
            // picker's Location, which is relative to the same panel.
            Point pMousePosition = ContentPanel.PointToClient(Control.MousePosition);
            int x = pMousePosition.X;
            int y = pMousePosition.Y;
            // Inclusive bounds test. For example, with the picker at x 44 and 309 wide, any x from
            // 44 to 353 counts as inside.
            if ((x >= m_oPensumSelectionForm.Location.X) && (x <= m_oPensumSelectionForm.Location.X + m_oPensumSelectionForm.Width) && (y >= m_oPensumSelectionForm.Location.Y) && (y <= m_oPensumSelectionForm.Location.Y + m_oPensumSelectionForm.Height))
            {
                m_oPensumSelectionForm.SetMouseIsOver(true);
            }
        }

        private void m_oPensumSelectionForm_Shown(object sender, EventArgs e)
        {
            // A new timer is created each time the picker is shown. The 200 ms delay lets the
            // window finish appearing before the lesson images load.
            m_oPensumSelectionLoadTimer = new System.Windows.Forms.Timer();
            m_oPensumSelectionLoadTimer.Tick += new EventHandler(m_oPensumSelectionLoadTimer_Tick);
            m_oPensumSelectionLoadTimer.Interval = 200;
            m_oPensumSelectionLoadTimer.Start();
        }

        private void m_oPensumSelectionLoadTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first, so each tick makes exactly one load attempt; the catch below restarts
            // it only on a failure.
            m_oPensumSelectionLoadTimer.Stop();
            m_iTryLoadImagesCounter++;
            try
            {
                PensumSelectionForm.Instance.LoadLectionImages();
                logger.Info("Die Lektionsbilder wurden beim " + m_iTryLoadImagesCounter + ". Ladeversuch geladen", "m_oPensumSelectionLoadTimer_Tick");
                PensumSelectionForm.Instance.Enabled = false;
            }
            catch (ArgumentNullException)
            {
                // Gives up after the tenth attempt: a failure with the counter at 10 does not
                // restart the timer, so at most about two seconds are spent retrying.
                if (m_iTryLoadImagesCounter < 10)
                {
                    m_oPensumSelectionLoadTimer.Start();
                }
            }
            // Runs after every attempt, successful or not. The casts assume the create-profile
            // page always embeds a CreateUserProfilControl.
            if (m_oCurrentContentForm is CreateUserProfilForm)
            {
                ((CreateUserProfilControl)m_oCurrentContentForm.EmbeddedGUIControl).Focus();
                ((CreateUserProfilControl)m_oCurrentContentForm.EmbeddedGUIControl).SetFocus();
            }
        }

        #region public
        public static MainFrame Instance
        {
            get
            {
                // Lazy creation without a lock, so the first access must come from the UI thread.
                // Loaded only becomes true after the constructor has finished.
                if (s_oMainFrame == null)
                {
                    s_oMainFrame = new MainFrame();
                    s_bIsLoaded = true;
                }

                return s_oMainFrame;
            }
        }
        #endregion

        #endregion

        #region Methoden

        #region public
        public void EnableControlsAll(bool bEnable)
        {
            // Applies the same flag to the picker and to all five menu buttons.
            EnableControls(bEnable, bEnable, bEnable, bEnable, bEnable, bEnable);
        }
        public void EnableControls(bool bPensumSelection, bool bHome, bool bDictionary, bool bOption, bool bMemobox, bool bHelp)
        {
            m_oPensumSelectionForm.EnablePensumSelection(bPensumSelection);
            m_oMenubarForm.EnableButtons(bHome, bDictionary, bOption, bMemobox, bHelp);
        }


        public static bool Loaded
        {
            get { return s_bIsLoaded; }
        }

        #endregion public

        #region Ereignishandler

        #region void MainFrame_Load (object, EventArgs)

        private void MainFrame_Load(object sender, EventArgs e)
        {
            // Lays the embedded forms out for the panel size that the constructor's SetMaximize
            // has already set.
            SetNewControlPositions();

            m_oBeforeResizeSize = Size;
        }
        #endregion void MainFrame_Load (object, EventArgs)

        #region void MainFrame_ResizeBegin (object, EventArgs)
        private void SetResizeBeginProperties()
        {
            // Copies the panel's current on-screen pixels into a bitmap and uses it as the panel
            // background. During a drag only this still image is stretched, and the live child
            // forms are hidden.
            Bitmap oBmp = new Bitmap(m_oContentPanel.Width, m_oContentPanel.Height);
            Graphics g = Graphics.FromImage(oBmp);
            g.CopyFromScreen(Instance.PointToScreen(m_oContentPanel.Location), new Point(0, 0), m_oContentPanel.Size);
            m_oContentPanel.BackgroundImage = oBmp;
            m_oCurrentContentForm.Visible = false;
            m_oMenubarForm.Visible = false;
            m_oPensumSelectionForm.Visible = false;
            // Records the outer size at drag start; MainFrame_Resize uses it as the reference for
            // its width and height percentages.
            m_oBeforeResizeSize = Size;

        }

        private void SetResizeEndProperties()
        {
            // Puts the real background back in place of the screenshot. The forced collection then
            // frees the screenshot bitmap, which nothing references any more.
            m_oContentPanel.BackgroundImage = m_oBackgroundImage;
            m_oCurrentContentForm.Visible = true;
            m_oMenubarForm.Visible = true;
            m_oPensumSelectionForm.Visible = true;
            System.GC.Collect();
        }
        private void MainFrame_ResizeBegin(object oSender, EventArgs oEventArgs)
        {
            // Both sizes start as the current outer size. If Resize never computes a snapped size,
            // ResizeEnd still has values to work with.
            m_oSizeBeforeMoveResize = Size;
            m_bIsSizing = true;

            SetResizeBeginProperties();

            m_iNewWidth = this.Width;
            m_iNewHeight = this.Height;
        }
        #endregion void MainFrame_ResizeBegin (object, EventArgs)

        #region void MainFrame_ResizeEnd (object, EventArgs)

        private void MainFrame_ResizeEnd(object oSender, EventArgs oEventArgs)
        {
            // Only a real size change is applied. Resize is unhooked while Size is set, so the
            // handler does not fire again on this programmatic change.
            if (Size != m_oSizeBeforeMoveResize)
            {
                this.Resize -= new EventHandler(this.MainFrame_Resize);
                m_oContentPanel.Size = new Size(m_iNewWidth, m_iNewHeight);
                m_oContentPanel.Location = new Point(0, 0);
                m_oBeforeResizeSize = Size;
                // The border thickness (outer minus client) is added to the snapped client size.
                // For example, a snapped 800x579 with 16x39 of border gives an outer size of
                // 816x618.
                Size mainFrameSize = new Size(m_iNewWidth + (Size.Width - ClientSize.Width), m_iNewHeight + (Size.Height - ClientSize.Height));
                Size = mainFrameSize;
                this.Resize += new EventHandler(this.MainFrame_Resize);

                SetNewControlPositions();
            }
            m_bIsSizing = false;

            SetResizeEndProperties();
            // Clearing both references makes MainFrame_Resize treat later events as non-drag
            // changes until the next ResizeBegin.
            m_oBeforeResizeSize = m_oSizeBeforeMoveResize = Size.Empty;
        }

        #endregion void MainFrame_ResizeEnd (object, EventArgs)

        #region void MainFrame_Resize (object, EventArgs)

        private void MainFrame_Resize(object oSender, EventArgs oEventArgs)
        {
            // ermittelt ob vom Fullscreen oder vom Restoredmodus auf Maximized gestzt wurde.
            // wird ein Rezize Event ausgelöst entweder normal zu Maximimized oder über die Systembox

            Boolean bFromMinimumToNormal = false;
            m_bWindowStateChanged = false;
            // Ummeine SetResizeBeginProperties() und SetResizeEndProperties()
            //   nicht auszulösen die extra Zeit / Speicher benötigen
            if (m_oBeforeResizeSize == Size)
            {
                return;
            }
            // Outside a drag or a full-screen change, this handler takes its own screenshot and
            // unhooks itself until the end. Clearing m_oBeforeResizeSize here turns off the ratio
            // snapping below, so snapping happens only during a user drag.
            if (!(m_bIsSizing || m_bFullscreenModeChanging))
            {
                this.Resize -= new EventHandler(this.MainFrame_Resize);
                SetResizeBeginProperties();
                m_oBeforeResizeSize = Size.Empty;
            }

            this.SuspendLayout();

            // Keeps m_oCurrentWindowState in step. Minimize and return from minimize are tracked
            // first; leaving screen-sized bounds counts as Normal and drops TopMost; reaching
            // exactly the primary screen bounds counts as Maximized.
            if (WindowState == FormWindowState.Minimized)
            {
                m_oCurrentWindowState = FormWindowState.Minimized;
            }
            else if (WindowState != FormWindowState.Minimized && m_oCurrentWindowState == FormWindowState.Minimized)
            {
                m_oCurrentWindowState = WindowState;
                bFromMinimumToNormal = true;
            }
            else if (DesktopBounds != Screen.PrimaryScreen.Bounds && m_oCurrentWindowState == FormWindowState.Maximized)
            {
                m_oCurrentWindowState = FormWindowState.Normal;
                m_bWindowStateChanged = true;
                TopMost = false;
            }
            else if (DesktopBounds == Screen.PrimaryScreen.Bounds && m_oCurrentWindowState == FormWindowState.Normal)
            {
                m_oCurrentWindowState = FormWindowState.Maximized;
                m_bWindowStateChanged = true;
            }

            // Snaps the client area to a width-to-height ratio of 4 to 2.895. The side that
            // changed more in percent drives the other. For example, going from 1000x750 to
            // 1100x760 gives 110% and 101%, so width drives.
            if (!bFromMinimumToNormal && !m_bWindowStateChanged && m_oCurrentWindowState == FormWindowState.Normal && (m_oBeforeResizeSize != this.Size) && m_oBeforeResizeSize != Size.Empty)
            {
                int iWidth = Size.Width * 100 / m_oBeforeResizeSize.Width;
                int iHeight = Size.Height * 100 / m_oBeforeResizeSize.Height;
                int iDeltaWidth = Math.Abs(iWidth - 100);
                int iDeltaHeight = Math.Abs(iHeight - 100);
                if (iDeltaHeight > iDeltaWidth)
                {
                    // Height-driven: the client height is kept and the width is derived. For
                    // example, a height of 579 gives 579 / 2.895 * 4 = 800. If that is wider than
                    // the working area, width is capped and height is derived from it again.
                    m_iNewHeight = this.Height - (this.Height - ClientSize.Height);
                    m_iNewWidth = Convert.ToInt32((m_iNewHeight / 2.895) * 4);
                    if (m_iNewWidth > Screen.PrimaryScreen.WorkingArea.Width)
                    {
                        m_iNewWidth = Screen.PrimaryScreen.WorkingArea.Width - (this.Width - ClientSize.Width);
                        m_iNewHeight = Convert.ToInt32((m_iNewWidth / (double)4) * 2.895);
                    }
                }
                else
                {
                    // Width-driven: the client width is kept and the height is derived. For
                    // example, a width of 800 gives 800 / 4 * 2.895 = 579. The values are only
                    // stored here; ResizeEnd applies them.
                    m_iNewWidth = this.Width - (this.Width - ClientSize.Width);
                    m_iNewHeight = Convert.ToInt32((m_iNewWidth / (double)4) * 2.895);
                    if (m_iNewHeight > Screen.PrimaryScreen.WorkingArea.Height)
                    {
                        m_iNewHeight = Screen.PrimaryScreen.WorkingArea.Height - (this.Height - ClientSize.Height);
                        m_iNewWidth = Convert.ToInt32((m_iNewHeight / 2.895) * 4);
                    }
                }
            }

            this.ResumeLayout();

            // Undoes the snapshot and re-hooks the handler, but only when this call unhooked it
            // above.
            if (!(m_bIsSizing || m_bFullscreenModeChanging))
            {
                SetResizeEndProperties();
                this.Resize += new EventHandler(this.MainFrame_Resize);
            }
        }
        #endregion void MainFrame_Resize (object, EventArgs)

        #region void MainFrame_FormClosing (object, System.Windows.Forms.FormClosingEventArgs)

        private void MainFrame_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            bool bNeedConfirm;
            // The current page decides first. If it reports that no confirmation is needed,
            // closing is always cancelled. The question to the user appears only when the page
            // allows the close and no caller has asked to skip the dialog.
            bool bCanClose = m_oCurrentContentForm.ExternalContentClose(true, out bNeedConfirm, false);
            if (bNeedConfirm)
            {
                if (bCanClose && m_bShowDlg)
                {
                    DialogResult oResult = MDMessageBox.Show(m_oCurrentContentForm, "Willst du MemoduxPLUS wirklich beenden?", "Programmende", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (oResult == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                e.Cancel = true;
            }

            // The selected lesson numbers are written to the user only when the close actually
            // goes ahead and a user is loaded.
            if (!e.Cancel && DataContainer.Instance.User != null)
            {
                DataContainer.Instance.User.setLessons(DataContainer.Instance.SelectedLectionnumbers);
            }
        }
        public void Close(bool bShowDlg)
        {
            // Close(false) closes without the confirmation question. The flag stays set for any
            // later close attempt.
            m_bShowDlg = bShowDlg;
            Close();
        }
        #endregion void MainFrame_FormClosing (object, System.Windows.Forms.FormClosingEventArgs)

        #endregion Ereignishandler

        #region private

        #region void SetNewControlPositions ()
        private void SetNewControlPositions()
        {
            // All positions are fractions of the content panel, and (int) truncates. For a
            // 1492x1080 panel, the picker becomes 309x1080 at x 44. The menu bar and the page get
            // 994 px of width at x 417, with their height scaled by each form's InitDrawingSize
            // ratio, at y 37 and y 194.
            m_oPensumSelectionForm.Size = new Size((int)(m_oContentPanel.Height / 3.49), m_oContentPanel.Height);
            m_oPensumSelectionForm.Location = new Point((int)(m_oContentPanel.Width * 0.03), 0);

            m_oMenubarForm.Size = new Size((int)(m_oContentPanel.Width * 0.6667), (int)(m_oContentPanel.Width * 0.6667 / m_oMenubarForm.InitDrawingSize.Width * m_oMenubarForm.InitDrawingSize.Height));
            m_oMenubarForm.Location = new Point((int)(m_oContentPanel.Width * 0.28), (int)(m_oContentPanel.Height * 0.035));
            m_oCurrentContentForm.Size = new Size((int)(m_oContentPanel.Width * 0.6667), (int)(m_oContentPanel.Width * 0.6667 / m_oCurrentContentForm.InitDrawingSize.Width * m_oCurrentContentForm.InitDrawingSize.Height));
            m_oCurrentContentForm.Location = new Point((int)(m_oContentPanel.Width * 0.28), (int)(m_oContentPanel.Height * 0.18));
        }
        #endregion void SetNewControlPositions ()

        #region void ChangeBackgroundImage (ContentForm)

        /// <summary>
        /// Images are read from Background\Main, \Pensum, \Menu and \Content under the image
        /// location, named after the form's BackgroundFileName plus .jpg.
        /// </summary>
        private void ChangeBackgroundImage(ContentForm oContentForm)
        {
            // The main, picker and menu backgrounds are reloaded only when the file name changes.
            // The given form always gets its own content background, because each page is a new
            // form.
            if (this.m_strLastBackgroundImage != oContentForm.BackgroundFileName)
            {
                m_oBackgroundImage = new Bitmap(new MemoryStream(File.ReadAllBytes(ResourcesLocations.GetImageLocation() + @"Background\Main\" + oContentForm.BackgroundFileName + ".jpg")));
                m_oContentPanel.BackgroundImage = m_oBackgroundImage;

                // hier: neu setzen und aufrufen der entsprechenden Hintergrundimages für die PensumSelection
                // and MenubarForm
                string fileName = ResourcesLocations.GetImageLocation() + @"Background\Pensum\" + oContentForm.BackgroundFileName + ".jpg";
                m_oPensumSelectionForm.EmbeddedGUIControl.SetBGImage(fileName);

                fileName = ResourcesLocations.GetImageLocation() + @"Background\Menu\" + oContentForm.BackgroundFileName + ".jpg";
                m_oMenubarForm.EmbeddedGUIControl.SetBGImage(fileName);
            }
            this.m_strLastBackgroundImage = oContentForm.BackgroundFileName;
            // Hintergrund images für die Content Form
            string fileName2 = ResourcesLocations.GetImageLocation() + @"Background\Content\" + oContentForm.BackgroundFileName + ".jpg";
            oContentForm.EmbeddedGUIControl.SetBGImage(fileName2);

            this.Invalidate();
        }

        #endregion void ChangeBackgroundImage (ContentForm)

        #region void CleanUp ()

        /// <summary>
        /// Keeps the page being replaced in m_oContentFormToDelete and disposes the one held there
        /// before. So the page before last is disposed, and the previous page stays alive until the
        /// next switch.
        /// </summary>
        private void CleanUp()
        {
            if (m_oCurrentContentForm != null)
            {
                m_oPreviousContentForm = m_oCurrentContentForm;
                this.Controls.Remove(m_oCurrentContentForm);
                if (m_oContentFormToDelete != null)
                {
                    m_oContentFormToDelete.Dispose();
                    m_oContentFormToDelete = null;
                }
                m_oContentFormToDelete = m_oCurrentContentForm;
            }
        }
        #endregion void CleanUp ()

        #endregion private

        #region public

        #region static void SetCursor (Cursor)
        /// <summary>
        /// Setze den Cursor in dem Feld wo die Inhalte eingabe- und lesebereit angezeigt werden.
        /// Löse bei Cursor.Wait das WaitDialog aus. Sonst wird das WaitDialog geschlossen (sofern 
        /// gerade aktiv). 
        /// </summary>
        /// <param name="oCursor">Statischer Wert des CursorBildes (z.B Cursor.Wait)</param>
        public static void SetCursor(Cursor oCursor)
        {
            // Before the window has finished constructing, this does nothing at all.
            if (s_bIsLoaded)
            {
                // Only Cursors.WaitCursor opens the wait dialog; any other cursor closes it.
                if (oCursor == Cursors.WaitCursor)
                {
                    WaitDialog.DisplayDialog();
                }
                else
                {
                    WaitDialog.CloseDialog();
                }
            }
        }
        #endregion static void SetCursor (Cursor)

        #region Eigenschaften
        /// <summary> 
        /// Der aktuelle GUI
        /// </summary> 
        public ContentForm CurrentContentForm
        {
            get { return m_oCurrentContentForm; }
        }

        public MenubarForm Menubar
        {
            get { return m_oMenubarForm; }
        }

        public PensumSelectionForm PensumSelection
        {
            get { return m_oPensumSelectionForm; }
        }

        public Panel ContentPanel
        {
            get { return m_oContentPanel; }
        }

        public bool IsMainFrameActivate
        {
            get
            {
                return m_bIsMainFrameActive;
            }
        }

        private bool _isFullScreenEnabled;

        public bool IsFullScreenEnabled
        {
            get { return _isFullScreenEnabled; }
        }
        public bool IsDoEvents
        {
            get { return m_bIsDoEvents; }
            set { m_bIsDoEvents = value; }
        }
        #endregion Eigenschaften

        #region Ereignishandler

        #region void SetLayout (ContentForm)
        /// <summary>
        /// Verwendung, die die Methode will
        /// </summary>
        /// <param name="oContentContainer"></param>
        /// <param name="bAddHistoryEntry"></param>
        public void SetLayout(ContentForm oContentContainer, bool bAddHistoryEntry)
        {
            if (oContentContainer != null)
            {

                // When bAddHistoryEntry is true, the type name of the page being left is recorded in
                // the navigation history before the switch.
                if (bAddHistoryEntry)
                {
                    NavigationHistory.Instance.AddHistoryEntry(m_oCurrentContentForm.GetType().FullName);
                }
                // The new page takes the current page's bounds, so it appears in the same place
                // before the final layout pass.
                this.m_oNextContentForm = oContentContainer;
                m_oNextContentForm.Location = m_oCurrentContentForm.Location;
                m_oNextContentForm.Size = m_oCurrentContentForm.Size;

                // The handlers are attached to the outgoing and incoming pages of this switch. The
                // outgoing page fires SmoothOutEnds and then ShowNextContentForm; the incoming
                // page fires SmoothInBegins.
                m_oCurrentContentForm.ShowNextContentForm += new ContentForm.ShowNextContentFormEventHandler(m_oCurrentContentForm_ShowNextContentForm);
                m_oCurrentContentForm.SmoothOutEnds += new ContentForm.SmoothOutEndsEventHandler(m_oCurrentContentForm_SmoothOutEnds);
                m_oNextContentForm.SmoothInBegins += new ContentForm.SmoothInBeginsEventHandler(m_oNextContentForm_SmoothInBegins);

                if (m_oCurrentContentForm.SmoothEnabled)
                {
                    m_oCurrentContentForm.StartSmoothOut();
                }
                else
                {
                    // Without fading, the same two steps run directly and in the same order:
                    // background change first, then the swap.
                    this.m_oCurrentContentForm_SmoothOutEnds(this, new EventArgs());
                    this.m_oCurrentContentForm_ShowNextContentForm(this, new EventArgs());
                }
            }
            else
            {
                logger.Warning("Beim Aufruf der SetLayout-Methode wurde für den ersten Parameter ein null-Objekt übergeben.");
                SetCursor(Cursors.Default);
            }
        }


        #region void m_oCurrentContentForm_SmoothOutEnds (object, EventArgs)

        private void m_oCurrentContentForm_SmoothOutEnds(object sender, EventArgs e)
        {
            // Backgrounds change to the next page's set while the old page is still embedded. The
            // layout pass here still applies to the old page.
            ChangeBackgroundImage(m_oNextContentForm);

            SetNewControlPositions();

            BackgroundWorker oAntiFlareBW = new BackgroundWorker();
            oAntiFlareBW.DoWork += new DoWorkEventHandler(oAntiFlareBW_DoWork);
            oAntiFlareBW.RunWorkerAsync();
        }
        #endregion void m_oCurrentContentForm_SmoothOutEnds (object, EventArgs)

        #region private void m_oNextContentForm_SmoothInBegins (object sender, EventArgs e)

        private void m_oNextContentForm_SmoothInBegins(object sender, EventArgs e)
        {
            BackgroundWorker oAntiFlareEndBW = new BackgroundWorker();
            oAntiFlareEndBW.DoWork += new DoWorkEventHandler(oAntiFlareEndBW_DoWork);
            oAntiFlareEndBW.RunWorkerAsync();
        }
        #endregion private void m_oNextContentForm_SmoothInBegins (object sender, EventArgs e)

        private void m_oCurrentContentForm_ShowNextContentForm(object sender, EventArgs e)
        {
            // The page must stop being top-level before it can be added to the panel as a child
            // control.
            m_oNextContentForm.TopLevel = false;

            m_oContentPanel.Controls.Remove(m_oCurrentContentForm);
            m_oContentPanel.Controls.Add(m_oNextContentForm);

            m_oNextContentForm.Show();
            // CleanUp has to run before the field is reassigned, because it works on the outgoing
            // page in m_oCurrentContentForm.
            this.CleanUp();
            m_oCurrentContentForm = m_oNextContentForm;

            // The layout pass now applies to the new page, using its own InitDrawingSize ratio.
            SetNewControlPositions();

            m_oCurrentContentForm.Focus();
        }

        private void oAntiFlareEndBW_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread and removes the panel through Invoke on the UI thread. The
            // removal happens only when a thread switch is needed.
            Thread.BeginCriticalRegion();
            if (this.InvokeRequired)
            {
                RemovePanelDelegate oMiddler = delegate ()
                {
                    m_oContentPanel.Controls.Remove(m_oAntiFlarePanel);
                    this.m_oAntiFlarePanel = null;
                };

                this.Invoke(oMiddler);
            }
            Thread.EndCriticalRegion();
        }

        private void oAntiFlareBW_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        #endregion void SetLayout (ContentForm)
        private void m_oAlternateControlBox_CloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_oAlternateControlBox_RestoreClick(object sender, EventArgs e)
        {
            // Leaves full screen for the bordered window and lays out all forms for the new client
            // area.
            Restore();
        }

        public void Restore()
        {
            // Every embedded form is hidden while the border and bounds change, so no
            // half-finished layout is drawn.
            m_oContentPanel.Visible = false;
            m_oCurrentContentForm.Visible = false;
            m_oPensumSelectionForm.Visible = false;
            m_oMenubarForm.Visible = false;
            SetFullScreenMode(false);
            // Outer size minus border is the client size, so the panel fills the client area
            // exactly.
            m_oContentPanel.Size = new Size(this.Size.Width - (this.Size.Width - ClientSize.Width), this.Size.Height - (this.Size.Height - ClientSize.Height));
            m_oContentPanel.Location = new Point(0, 0);
            SetNewControlPositions();
            m_oCurrentContentForm.Visible = true;
            m_oPensumSelectionForm.Visible = true;
            m_oMenubarForm.Visible = true;
            m_oContentPanel.Visible = true;
            // The custom control box belongs to full screen only; in bordered mode the window's
            // own buttons are used.
            m_oAlternateControlBox.Visible = false;

        }
        private void m_oAlternateControlBox_MinimizeClick(object sender, EventArgs e)
        {
            Minimize();
        }

        public void Minimize()
        {
            // Full screen is left first, so the window minimizes from its saved bordered state and
            // comes back as a normal window.
            this.Restore();
            this.WindowState = FormWindowState.Minimized;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // While IsDoEvents is set, all system commands are answered with 0 and dropped, and
            // every other message goes to the base class unchanged.
            if (m_bIsDoEvents)
            {
                if (m.Msg == 0x0112)
                {
                    m.Result = new IntPtr(0);
                    return;
                }
                else
                {
                    base.WndProc(ref m);
                    return;
                }
            }

            if (m.Msg == 0x0112)
            {
                // system commands
                //SC_MOVE 0xF010  SC_RESTORE 0xF120
                //SC_SIZE 0xF000	SC_MINIMIZE	 0xF020
                //SC_MONITORPOWER 0xF170	SC_MAXIMIZE	 0xF030
                //SC_NEXTWINDOW 0xF040	SC_CLOSE 0xF060
                //SC_VSCROLL	0xF070	SC_KEYMENU 0xF100
                //SC_HSCROLL	0xF080 SC_ARRANGE	0xF110
                //SC_TASKLIST	0xF130

                if (m.WParam.ToInt32() != 0xF020)
                {
                    // A maximize command (0xF030) is replaced by the custom full screen and never
                    // reaches the default handling. Minimize and all other commands fall through
                    // to the base class.
                    if (m.WParam.ToInt32() == 0xF030)
                    {
                        SetMaximize();
                        return;
                    }
                }
            }
            else if (m.Msg == 0x0047)
            {
                // When this message arrives while WindowState is Maximized, the state is reset to
                // Normal and the custom full screen is applied instead.
                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                    SetMaximize();
                }
            }
            // This message always triggers full screen and is not passed on.
            if (m.Msg == 0x0a3)
            {
                SetMaximize();
                return;
            }
            base.WndProc(ref m);
        }

        private void SetMaximize()
        {
            m_oContentPanel.Visible = false;
            m_oCurrentContentForm.Visible = false;
            m_oPensumSelectionForm.Visible = false;
            m_oMenubarForm.Visible = false;
            SetFullScreenMode(true);
            this.SuspendLayout();
            // The panel keeps the 4 to 2.895 ratio inside the primary screen. For 1920x1080, the
            // height from width is 1390, which is too tall, so height is capped at 1080 and width
            // becomes 1492. The panel is then centred at x 214 and moved down 4 pixels.
            m_iNewWidth = Screen.PrimaryScreen.Bounds.Width;
            m_iNewHeight = Convert.ToInt32((m_iNewWidth / (double)4) * 2.895);
            if (m_iNewHeight > Screen.PrimaryScreen.Bounds.Height)
            {
                m_iNewHeight = Screen.PrimaryScreen.Bounds.Height;
                m_iNewWidth = Convert.ToInt32((m_iNewHeight / 2.895) * (double)4);
            }
            m_oContentPanel.Size = new Size(m_iNewWidth, m_iNewHeight);
            m_oContentPanel.Location = new Point((Screen.PrimaryScreen.Bounds.Width - m_iNewWidth) / 2, ((Screen.PrimaryScreen.Bounds.Height - m_iNewHeight) / 2) + 4);
            this.TopMost = true;
            // The control box height is 2% of the window height, truncated, and its width is three
            // times that. For a height of 1080 that gives 63x21, placed at the top-right corner of
            // the panel.
            m_oAlternateControlBox.Size = new Size((this.Height * 2 / 100) * 3, (this.Height * 2 / 100));
            m_oAlternateControlBox.Location = new Point(m_oContentPanel.Width - m_oAlternateControlBox.Width, 0);
            m_oAlternateControlBox.Visible = true;
            SetNewControlPositions();
            m_oCurrentContentForm.Visible = true;
            m_oPensumSelectionForm.Visible = true;
            m_oMenubarForm.Visible = true;
            m_oContentPanel.Visible = true;
            this.ResumeLayout();

        }

        private void SetFullScreenMode(bool bFullScreen)
        {
            // Resize is unhooked during the whole change, so the bounds changes below do not
            // trigger the resize snapshot and snapping logic.
            m_bFullscreenModeChanging = true;
            this.Resize -= new EventHandler(MainFrame_Resize);
            if (bFullScreen)
            {
                // Each direction acts only when the mode actually changes, so repeated calls in
                // the same direction do nothing.
                if (!_isFullScreenEnabled)
                {
                    this.SuspendLayout();
                    if (this.WindowState != FormWindowState.Minimized)
                    {
                        _oldWindowState = this.WindowState;
                    }
                    else
                        _oldWindowState = FormWindowState.Normal;
                    // The form is set to Normal before the border is removed, because a maximized
                    // or minimized form would ignore the screen-sized bounds.
                    if (this.WindowState == FormWindowState.Maximized ||
                        this.WindowState == FormWindowState.Minimized)
                        this.WindowState = FormWindowState.Normal;

                    this._oldClientSize = this.ClientSize;
                    this._oldDesktopBounds = this.DesktopBounds;

                    this.FormBorderStyle = FormBorderStyle.None;

                    // Covers the whole primary screen, including the taskbar area, and TopMost
                    // keeps the window above the taskbar.
                    DesktopBounds = Screen.PrimaryScreen.Bounds;

                    m_bActivTopMost = this._isFullScreenEnabled = true;

                    this.TopMost = true;

                    this.ResumeLayout();
                }
            }
            else
            {
                if (_isFullScreenEnabled)
                {
                    this.SuspendLayout();
                    // Bounds are restored first and the client size after them; the border and the
                    // saved window state follow.
                    this.DesktopBounds = _oldDesktopBounds;
                    this.ClientSize = _oldClientSize;

                    this.FormBorderStyle = FormBorderStyle.Sizable;
                    this.WindowState = _oldWindowState;

                    m_bActivTopMost = this._isFullScreenEnabled = false;

                    this.TopMost = false;
                    this.ResumeLayout();
                }
            }
            this.Resize += new EventHandler(MainFrame_Resize);
        }

        protected override void Dispose(bool bDisposing)
        {
            // Closes the wait dialog as well, so it does not outlive the main window.
            if (bDisposing == true)
            {
                WaitDialog.CloseDialog();
                if (m_oComponents != null)
                {
                    m_oComponents.Dispose();
                }
            }
            base.Dispose(bDisposing);
        }
        #endregion Ereignishandler

        #endregion public

        #endregion Methoden

        #region Klassenvariablen

        /// <summary>
        /// Windows designer. Erzeugt diese Klasse automatisch von selbst.
        /// Dieser Warnungshinweis bitte nur verändern wenn ein Problem mit 
        /// dem Designer oder der Klasse auftritt.
        /// </summary>
        private System.ComponentModel.Container m_oComponents;

        /// <summary>
        /// The single container for all embedded forms and the main background image. In full
        /// screen it is centred and sized to the ratio; in bordered mode it fills the client area.
        /// </summary>
        private Priderex.MemoduxPlus.GUI.CSharp.MemoduxPanel m_oContentPanel;
        #endregion

        #region void InitializeComponent ()
        /// <summary>
        /// Nur für den Designer erreichbar. Wird im Integrierte beim Initialisieren des Frames aufgerufen.
        /// </summary>
        private void InitializeComponent()
        {
            this.Size = m_oDrawingSize;
            this.MinimumSize = new Size(791, 600);
            this.Name = "MainFrame";

            this.Text = "MemoduxPLUS";
            this.BackColor = System.Drawing.Color.Black;
            m_oContentPanel = new MemoduxPanel();

            m_oContentPanel.Location = new Point(0, 0);
            m_oContentPanel.Size = ClientSize;
            this.Controls.Add(m_oContentPanel);

            Icon = Priderex.MemoduxPlus.Properties.Resources.MemoduxPLUS;

            m_oCurrentContentForm.TopLevel = false;
            m_oContentPanel.Controls.Add(m_oCurrentContentForm);
            m_oCurrentContentForm.Show();

            m_oPensumSelectionForm = PensumSelectionForm.Instance;
            m_oPensumSelectionForm.TopLevel = false;
            m_oContentPanel.Controls.Add(m_oPensumSelectionForm);
            m_oPensumSelectionForm.Show();

            m_oMenubarForm = MenubarForm.Instance;
            m_oMenubarForm.TopLevel = false;
            m_oContentPanel.Controls.Add(m_oMenubarForm);
            m_oMenubarForm.Show();


            m_oContentPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

            this.DoubleBuffered = true;
        }
        #endregion void InitializeComponent ()
    }
}
