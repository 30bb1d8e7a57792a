/*
 * Form where the pupil chooses how many word forms to practise, hosting a SelectFormCountControl
 * through the ScholaLessons base. The constructor sets the main frame's control states, subscribes
 * to the control's three click events and sets up the slider. Every handler ends by switching the
 * main frame layout to the class named in the event arguments. The start handler first stores the
 * chosen count in LearnGroupSelection, and the depend handler may reset the current selection and
 * pick its target differently.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Flash.Schola;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.BL.Schola
{
    public class SelectFormCountForm : ScholaLessons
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
            this.Text = "SelectFormCountForm";
        }

        #endregion

        /// <summary>
        /// iMaxFormCount becomes the slider's upper limit.
        /// </summary>
        public SelectFormCountForm(int iMaxFormCount)
            : base(new SelectFormCountControl())
        {
            InitializeComponent();
            MainFrame.Instance.EnableControls(false, true, true, true, true, true);
            ((SelectFormCountControl)EmbeddedGUIControl).FLNavigateForwardClick += new SelectFormCountControl.FLNavigateForwardClickEventHandler(SelectFormCountForm_FLNavigateForwardClick);
            ((SelectFormCountControl)EmbeddedGUIControl).FLStartClick += new SelectFormCountControl.FLStartClickEventHandler(SelectFormCountForm_FLStartClick);
            ((SelectFormCountControl)EmbeddedGUIControl).FLNavigateDependClick += new SelectFormCountControl.FLNavigateDependClickEventHandler(SelectFormCountForm_FLNavigateDependClick);
            
            ((SelectFormCountControl)EmbeddedGUIControl).SetSliderParams(1, iMaxFormCount, iMaxFormCount > 1 ? iMaxFormCount / 2 : 1);

            this.Shown += new EventHandler(SelectFormCountForm_Shown);
        }

        void SelectFormCountForm_Shown(object sender, EventArgs e)
        {
            // Puts the cursor back to default once the form is on screen.
            MainFrame.SetCursor(Cursors.Default);
        }

        void SelectFormCountForm_FLStartClick(object sender, FLParameterisedClickEventArgs e)
        {
            // The first event parameter carries the chosen count; Convert.ToInt32 throws if it is
            // not numeric. The count is stored before the next layout is created.
            LearnGroupSelection.Instance.NumberOfForms = Convert.ToInt32(e.Parameter[0]);
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
        }

        void SelectFormCountForm_FLNavigateDependClick(object sender, FLParameterisedClickEventArgs e)
        {
            // With the user's grammar shortcut on, the selection state is cleared and the target
            // class is built from area and first parameter, so area "A" with parameter "B" gives
            // "A.B"; otherwise the control's own target class is used.
            if (DataContainer.Instance.User.ScholaGrammarShortcut)
            {
                // Clears the wrapper list, then the selected word class and selected indices of
                // the current wrapper.
                LearnGroupSelection.Instance.ClearWrapperList();
                LearnGroupSelection.Instance.CurrentSelectionWrapper.RemoveSelectedWordClass();
                LearnGroupSelection.Instance.CurrentSelectionWrapper.ClearSelectedIndices();
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.Area + "." + e.Parameter[0].ToString()), false);
            }
            else
            {
                MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
            }
        }

        void SelectFormCountForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
        {
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
        }

        public override string getHelpPage()
        {
            return "11";
        }
    }
}
