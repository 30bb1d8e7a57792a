/*
 * Top menu bar window of the app, kept as one lazily created instance. It hosts a MenubarControl
 * sized to fill the form and turns its button events into actions: opening the options, dictionary
 * and help, going to the review box, or returning to the start page. Navigation goes through
 * MainFrame, ObjectFactory and NavigationHistory. Mouse movement over the control is passed on
 * through the form's own MouseMove event.
 */
using System;
using System.Windows.Forms;
using Priderex.MemoduxPlus.DB.Memobox;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Flash;

namespace Priderex.MemoduxPlus.BL {
    public class MenubarForm : HelpSupportingForm {

        #region Instancevariables

        private System.ComponentModel.IContainer components;

        #endregion

        #region Events

        /// <summary>
        /// Declared with the same name as Control.MouseMove, so code holding a MenubarForm
        /// reference subscribes to this event rather than the inherited one; it is raised with the
        /// form as sender.
        /// </summary>
        public event MouseEventHandler MouseMove;    // for menubar moves

        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "MenubarForm";
        }
        #endregion

        #region Instanzvariables
        /// <summary>
        /// The bar starts at 700 x 80, placed at screen position (250, 0).
        /// </summary>
        private readonly System.Drawing.Size m_oInitDrawingSize = new System.Drawing.Size(700, 80);
        private System.Drawing.Point m_oLocationForm = new System.Drawing.Point(250, 0);

        private MenubarControl m_oEmbeddedGUIControl;

        private static MenubarForm s_oInstance;
        #endregion

        #region Constructor
        /// <summary>
        /// Private, so Instance is the only way to get the bar.
        /// </summary>
        private MenubarForm()
            : base() {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Created before the Resize handler is attached and Size is set, because setting Size
            // can raise Resize, whose handler sizes this control.
            m_oEmbeddedGUIControl = new MenubarControl();
            this.EmbeddedGUIControl.FLNavigateToStartuppageClick += new MenubarControl.FLNavigateToStartuppageClickEventHandler(this.MenubarForm_FLNavigateToStartuppageClick);
            this.EmbeddedGUIControl.FLNavigateToMemoboxClick += new MenubarControl.FLNavigateToMemoboxClickEventHandler(this.MenubarForm_FLNavigateToMemoboxClick);
            this.EmbeddedGUIControl.FLOpenDictionaryClick += new MenubarControl.FLOpenDictionaryClickEventHandler(this.MenubarForm_FLOpenDictionaryClick);

            this.EmbeddedGUIControl.FLOpenHelpClick += new MenubarControl.FLOpenHelpClickEventHandler(this.MenubarForm_FLOpenHelpClick);

            this.EmbeddedGUIControl.FLOpenOptionClick += new MenubarControl.FLOpenOptionClickEventHandler(this.MenubarForm_FLOpenOptionClick);

            this.Resize += new EventHandler(this.MenubarForm_Resize);

            this.Size = m_oInitDrawingSize;

            this.Location = m_oLocationForm;

            this.Controls.Add(EmbeddedGUIControl);
            this.FormBorderStyle = FormBorderStyle.None;

            this.EmbeddedGUIControl.Size = this.Size;

            this.EmbeddedGUIControl.MouseMove += new MouseEventHandler(EmbeddedGUIControl_MouseMove);
        }

        private void EmbeddedGUIControl_MouseMove(object sender, MouseEventArgs e) {
            // Raised only when there is a subscriber; the control's arguments are passed on
            // unchanged.
            if(MouseMove != null) {
                MouseMove(this, e);
            }
        }

        #endregion

        #region Properties
        public static MenubarForm Instance {
            get {
                // Built on first access and reused afterwards.
                if(s_oInstance == null) {
                    s_oInstance = new MenubarForm();
                }
                return s_oInstance;
            }
        }

        public MenubarControl EmbeddedGUIControl {
            get {
                return m_oEmbeddedGUIControl;
            }
            set {
                m_oEmbeddedGUIControl = value;
            }
        }

        public System.Drawing.Size InitDrawingSize {
            get {
                return m_oInitDrawingSize;
            }
        }
        #endregion

        #region Interface-Methods
        /// Buttonconfiguration with index 0ff=0; 1on=1;
        public void EnableButtons(bool bHome, bool bDictionary, bool bOption, bool bMemobox, bool bHelp) {
            // Forwards the five on/off flags, in this order, to the control.
            m_oEmbeddedGUIControl.EnableButtons(bHome, bDictionary, bOption, bMemobox, bHelp);
        }

        public void SetSequenzTitle(string strSequenzTitle) {
            m_oEmbeddedGUIControl.DisplayTitleText(strSequenzTitle);
        }

        public void SetSequenzColor(string strSequenzColor, string strForeColor) {
            m_oEmbeddedGUIControl.DisplayTitleColor(strSequenzColor, strForeColor);
        }
        #endregion

        #region Eventhandler
        private void MenubarForm_Resize(object sender, EventArgs e) {
            // Keeps the hosted control filling the whole form after every size change.
            m_oEmbeddedGUIControl.Size = this.Size;
        }

        private void MenubarForm_FLOpenOptionClick(object sender, EventArgs e) {
            // A new dialog each time, filled with the current user's settings before it is shown
            // modally with the bar as owner.
            OptionPageForm oOptionPageForm = new OptionPageForm();
            oOptionPageForm.FillDialog();
            oOptionPageForm.ShowDialog(this);
            oOptionPageForm.Dispose();
        }

        private void MenubarForm_FLOpenHelpClick(object sender, EventArgs e) {
            this.DisplayHelp();
        }

        private void MenubarForm_FLOpenDictionaryClick(object sender, EventArgs e) {
            DictionaryForm oDictionaryForm = new DictionaryForm();
            oDictionaryForm.ShowDialog(this);
            oDictionaryForm.Dispose();
        }

        private void MenubarForm_FLNavigateToMemoboxClick(object sender, EventArgs e) {
            // Counts the review box vocabulary for the current user; with none, an information
            // message is shown over the current content form and nothing else happens.
            int iCountVoc = MemoboxAccessAdapter.getCount(DataContainer.Instance.User);
            if(iCountVoc == 0) {
                MDMessageBox.Show(MainFrame.Instance.CurrentContentForm, "In der Memobox befinden sich keine Vokabeln.", "Die Memobox ist leer.",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else {
                // History is reset to a single MainNavigationForm entry before the review box
                // navigation form is loaded by name.
                NavigationHistory.Instance.ClearHistory();
                NavigationHistory.Instance.AddHistoryEntry("MainNavigationForm");
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject("Memobox.MemoboxNavForm"), false);
            }
        }

        private void MenubarForm_FLNavigateToStartuppageClick(object sender, EventArgs e) {
            bool bContinueAnyway;
            // Asks the current content form to close; it reports through bContinueAnyway whether
            // leaving may go ahead, and only then is the history cleared and a fresh start page
            // shown.
            MainFrame.Instance.CurrentContentForm.ExternalContentClose(false, out bContinueAnyway, false);
            if(bContinueAnyway) {
                NavigationHistory.Instance.ClearHistory();
                MainFrame.Instance.SetLayout(new MainNavigationForm(), false);
            }
        }
        #endregion

        /// <summary>
        /// Returns the fixed help page identifier for the menubar.
        /// </summary>
        public override String getHelpPage() {
            return "91";
        }
    }
}
