/*
 * Shows the Flash chooser for the grammar test type and records the choice in
 * LearnGroupSelection.TestType before moving to the page named by the event. Each start button
 * sets its own type. Plain forward navigation resets the type to UNDEFINE, so an earlier choice is
 * not carried on.
 */
using System;
using Priderex.MemoduxPlus.GUI.Flash.Schola;
using Priderex.MemoduxPlus.GUI.Events;
using System.Windows.Forms;


namespace Priderex.MemoduxPlus.BL.Schola {

	public class SelectTestTypeForm : ScholaLessons {
		private System.ComponentModel.IContainer components;


        #region constructor, destructor,..
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent() {	
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "SelectTestTypeForm";
        }

        /// <summary>
        /// Passes false for the first main-frame control flag and true for the other five, as the
        /// word-class page does, then subscribes four Flash events.
        /// </summary>
        public SelectTestTypeForm()
			: base (new SelectTestTypeControl()) {
            InitializeComponent();
            // Eingabe General
			MainFrame.Instance.EnableControls(false, true, true, true, true, true);

            // Action-Handler
            ((SelectTestTypeControl)this.EmbeddedGUIControl).FLNavigateForwardClick += new SelectTestTypeControl.FLNavigateForwardClickEventHandler(SelectTestTypeForm_FLNavigateForwardClick);
            ((SelectTestTypeControl)this.EmbeddedGUIControl).FLStartBothClick += new SelectTestTypeControl.FLStartBothClickEventHandler(SelectTestTypeForm_FLStartBothClick);
            ((SelectTestTypeControl)this.EmbeddedGUIControl).FLStartFormoClick += new SelectTestTypeControl.FLStartFormoClickEventHandler(SelectTestTypeForm_FLStartFormoClick);
            ((SelectTestTypeControl)this.EmbeddedGUIControl).FLStartIntellegoClick += new SelectTestTypeControl.FLStartIntellegoClickEventHandler(SelectTestTypeForm_FLStartIntellegoClick);
            
		}
		#endregion


        /// <summary>
        /// The type is stored before SetLayout, so it is already set when the target page is
        /// created from the event's class name; the wait cursor stays on during that step.
        /// </summary>
        private void SelectTestTypeForm_FLStartIntellegoClick(object sender, FLNavigateForwardClickEventArgs e) {
            LearnGroupSelection.Instance.TestType=ScholaGrammarTestType.INTELLEGO;
            MainFrame.SetCursor(Cursors.WaitCursor);
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
    
        }

        private void SelectTestTypeForm_FLStartFormoClick(object sender, FLNavigateForwardClickEventArgs e) {
            LearnGroupSelection.Instance.TestType=ScholaGrammarTestType.FORMO;
            MainFrame.SetCursor(Cursors.WaitCursor);
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
        }

        private void SelectTestTypeForm_FLStartBothClick(object sender, FLNavigateForwardClickEventArgs e) {
            LearnGroupSelection.Instance.TestType=ScholaGrammarTestType.BOTH;
            MainFrame.SetCursor(Cursors.WaitCursor);
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
        }

        /// <summary>
        /// Only the start buttons show a wait cursor; this path just clears the type and navigates.
        /// </summary>
        private void SelectTestTypeForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e) {
            LearnGroupSelection.Instance.TestType=ScholaGrammarTestType.UNDEFINE;
            // nur weiter gehen....
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), false);
        }

        public override string getHelpPage()
        {
            return "55";
        }


	}


}
