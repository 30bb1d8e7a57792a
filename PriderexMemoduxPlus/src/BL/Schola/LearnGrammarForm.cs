/*
 * Form where the pupil picks a grammar learning mode, hosting a LearnGrammarControl. The
 * parameterised forward click maps the chosen mode string to a ScholaGrammarType. It then creates
 * a selection wrapper for the selected lesson numbers, makes it the current one and loads the
 * learn groups for that type. Only when loading succeeds does it move on to the next layout;
 * otherwise it shows a warning and the pupil stays on this form. The plain forward click navigates
 * straight away.
 */
using System.ComponentModel;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Flash.Schola;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.BL.Schola
{
    public class LearnGrammarForm : ScholaLessons
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "LearnGrammarForm";
        }

        #endregion

        public LearnGrammarForm()
            : base(new LearnGrammarControl())
        {
            InitializeComponent();
            // The constructor ends with EnableControlsAll(true) after the handlers are wired.
            MainFrame.Instance.EnableControls(false, true, true, true, true, true);
            ((LearnGrammarControl)EmbeddedGUIControl).FLNavigateForwardClick += new LearnGrammarControl.FLNavigateForwardClickEventHandler(LearnGrammarForm_FLNavigateForwardClick);
            ((LearnGrammarControl)EmbeddedGUIControl).FLNavigateParameterisedForwardClick += new LearnGrammarControl.FLNavigateParameterisedForwardClickEventHandler(LearnGrammarForm_FLNavigateParameterisedForwardClick);
            ((LearnGrammarControl)EmbeddedGUIControl).SetShowSelectionVisible(LearnGroupSelection.Instance.AllSelectionWrapper.Count > 0);
            MainFrame.Instance.EnableControlsAll(true);
        }

        void LearnGrammarForm_FLNavigateParameterisedForwardClick(object sender, FLParameterisedClickEventArgs e)
        {
            // On success the wait cursor is left on while the next layout is set; it is reset here
            // only on the failure path.
            MainFrame.SetCursor(Cursors.WaitCursor);
            ScholaGrammarType type = ScholaGrammarType.UNDEFINE;
            // A string not listed leaves the type at UNDEFINE, and that value is still passed to
            // the wrapper and to the load.
            switch (e.Parameter[0].ToString())
            {
                case "NewFormsNewWords":
                    {
                        type = ScholaGrammarType.NEWFORMS_NEWWORDS;
                        break;
                    }
                case "NewFormsAllWords":
                    {
                        type = ScholaGrammarType.NEWFORMS_ALLWORDS;
                        break;
                    }
                case "AllFormsNewWords":
                    {
                        type = ScholaGrammarType.ALLFORMS_NEWWORDS;
                        break;
                    }
                case "AllFormsAllWords":
                    {
                        type = ScholaGrammarType.ALLFORMS_ALLWORDS;
                        break;
                    }
                default:
                    {
                        break;
                    }
            
            }

            LearnGroupSelectionWrapper wrapper = new LearnGroupSelectionWrapper(DataContainer.Instance.SelectedLectionnumbers, null, type);
            LearnGroupSelection.Instance.CurrentSelectionWrapper =wrapper;
            // The new wrapper has already replaced the current one at this point, so it stays
            // installed even when loading fails and the form returns early.
            if (!LearnGroupSelection.Instance.LoadAndSortLearnGroups(type))
            {
                // The cursor is reset before the modal box so no wait cursor shows while the
                // warning is open.
                MainFrame.SetCursor(Cursors.Default);
                MDMessageBox.Show(this, "Für die ausgewählten Lektionen stehen in diesem Modus keine Wortarten zum Lernen zur Verfügung. Bitte wähle einen anderen Modus aus.", "Keine Wortarten für diesen Modus", MessageBoxButtons.OK, MessageBoxIcon.Warning);  
                return;
            }
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);

        }

        void LearnGrammarForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
        {
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
        }

        public override string getHelpPage()
        {
            return "11";
        }
    }
}
