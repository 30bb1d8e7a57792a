/*
 * Options dialog for the current user, shown in a framed IndependentFlashWindow around the options
 * control. FillDialog copies the user's stored settings into the control. When the control reports
 * Save, its text parameters are validated, written to the user object and stored, and the dialog
 * closes. If storing fails, the previous values are written back so the in-memory user still
 * matches what was saved.
 */
using System;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.Events;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.DB;
using System.Drawing;
using System.Globalization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Priderex.MemoduxPlus.BL {
    public class OptionPageForm : IndependentFlashWindow {
        private System.ComponentModel.IContainer components;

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
            this.Text = "OptionPageForm";
        }
        #endregion

        #region Constructor
        public OptionPageForm()
            : base(new OptionPageControl()) {
            InitializeComponent();
            // A 500 x 400 control makes the window 516 x 441 once the base class adds the borders;
            // the caption is painted in the custom top strip.
            FlashSize = new Size(500, 400);
            Text = "Optionen";
            ((OptionPageControl) this.EmbeddedGUIControl).FLCloseClick += new OptionPageControl.FLCloseClickEventHandler(OptionPageForm_FLCloseClick);
            ((OptionPageControl) this.EmbeddedGUIControl).FLSaveClick += new OptionPageControl.FLSaveClickParameterisedClickEventHandler(OptionPageForm_FLSaveClick);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Called by the menubar between construction and ShowDialog so the control opens with the
        /// user's stored values.
        /// </summary>
        public void FillDialog() {
            UserBean oUserBean = DataContainer.Instance.User;
            ((OptionPageControl) this.EmbeddedGUIControl).FillDialog(oUserBean.getUserName(),
                oUserBean.Translationdirection,
                oUserBean.Articulation,
                oUserBean.Talk,
                oUserBean.Sound);
        }
        #endregion

        #region Evenhandler
        void OptionPageForm_FLCloseClick(object sender, EventArgs e) {
            this.Close();
        }

        void OptionPageForm_FLSaveClick(object sender, FLParameterisedClickEventArgs e) {
            UserBean oUserBean = DataContainer.Instance.User;
            CultureInfo oUSCulture = new CultureInfo("en-US");
            // save current data
            String strUsername = oUserBean.getUserName();
            int iTranslationDirection = oUserBean.Translationdirection;
            int iArticulation = oUserBean.Articulation;
            bool bTalk = oUserBean.Talk;
            bool bSound = oUserBean.Sound;
            // Parameters arrive as text in a fixed order: name, translation direction,
            // articulation, talk, sound. An empty name, or one longer than 50 characters, is
            // refused and the dialog stays open; exactly 50 is accepted.
            if(e.Parameter[0].ToString().Length == 0) {
                // name ist required
                MDMessageBox.Show(this, "Bitte gib einen Benutzernamen ein.", "Benutzername benötigt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if(e.Parameter[0].ToString().Length > 50) {
                MDMessageBox.Show(this, "Der eingegebene Benutzername ist zu lang. Der Name darf aus maximal 50 Zeichen bestehen.", "Benutzername zu lang", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // set new data
            oUserBean.setUserName(e.Parameter[0]);
            // Translation direction and articulation must be integer text; talk and sound must be
            // "True" or "False" text, compared without regard to case.
            oUserBean.Translationdirection = Int32.Parse(e.Parameter[1]);
            oUserBean.Articulation = Int32.Parse(e.Parameter[2]);
            oUserBean.Talk = Boolean.Parse(e.Parameter[3]);
            oUserBean.Sound = Boolean.Parse(e.Parameter[4]);
            try {
                oUserBean.saveUserData();
                // Closes only after a successful save.
                this.Close();
            } catch(ORMQueryExecutionException) {
                // restore old data
                oUserBean.setUserName(strUsername);
                oUserBean.Translationdirection = iTranslationDirection;
                oUserBean.Articulation = iArticulation;
                oUserBean.Talk = bTalk;
                oUserBean.Sound = bSound;
                // A query execution failure on save is reported as a name already in use, and the
                // dialog stays open for another name.
                MDMessageBox.Show(this, "Der angegebene Benutzername wird schon verwendet. Bitte wähle einen anderen Namen.", "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Returns the fixed help page identifier for this dialog.
        /// </summary>
        public override String getHelpPage() {
            return "37";
        }
    }
}
