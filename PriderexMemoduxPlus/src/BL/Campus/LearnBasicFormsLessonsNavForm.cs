/*
 * Builds the menu for basic-forms lesson exercises by embedding a LearnBasicFormsLessonsNavControl
 * and wiring its forward, back and lesson-start clicks to page changes on MainFrame. Unlike the
 * word-meaning menu, it queries no lesson data, so the control is shown unchanged for every
 * lesson. Target forms are created by ObjectFactory from the class name in the event args, and
 * back navigation reopens the page NavigationHistory returns as previous.
 */
using System;
using System.Web;
using System.Windows.Forms;
using Priderex.MemoduxPlus;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Campus;

namespace Priderex.MemoduxPlus.BL.Campus
{
    public class LearnBasicFormsLessonsNavForm : ContentForm 
    {
        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Constructor

        public LearnBasicFormsLessonsNavForm()
            : base(new LearnBasicFormsLessonsNavControl())
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            ((LearnBasicFormsLessonsNavControl)EmbeddedGUIControl).FLStartLessonParameterisedClick += new LearnBasicFormsLessonsNavControl.FLStartLessonParameterisedClickEventHandler(LearnBasicFormsLessonsNavForm_FLStartLessonParameterisedClick);
            ((LearnBasicFormsLessonsNavControl)EmbeddedGUIControl).FLNavigateForwardClick += new LearnBasicFormsLessonsNavControl.FLNavigateForwardClickEventHandler(LearnBasicFormsLessonsNavForm_FLNavigateForwardClick);
            ((LearnBasicFormsLessonsNavControl)EmbeddedGUIControl).FLNavigateBackClick += new LearnBasicFormsLessonsNavControl.FLNavigateBackClickEventHandler(LearnBasicFormsLessonsNavForm_FLNavigateBackClick);

            // Set before the cursor reset and control enabling, in the same order the word-meaning
            // menu uses.
            SmoothEnabled = false;

            //Wichtig zurücksetzen, damit beim Ausführen eines Lernspiels die LoadingBox angezeigt wird
            MainFrame.SetCursor(Cursors.Default);

            //Speakbutton inaktiv Suche und Help Aktiv
            MainFrame.Instance.EnableControls(false, true, true, true, true, true);

        }

        #endregion


        #region Background

        public override void GetBackgroundImage()
        {
            BackgroundFileName = "Campus";        
        }

        #endregion


        #region Events
        /// <summary>
        /// Unlike the lesson-start handler, this one sets no wait cursor before building the next
        /// page.
        /// </summary>
        private void LearnBasicFormsLessonsNavForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
        {
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), true);
        }

        private void LearnBasicFormsLessonsNavForm_FLNavigateBackClick(object sender, EventArgs e)
        {
            // Back moves pass false to SetLayout, while forward and lesson-start moves pass true.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()),false); 
        }
        private void LearnBasicFormsLessonsNavForm_FLStartLessonParameterisedClick(object sender, FLParameterisedClickEventArgs e)
        {
            MainFrame.SetCursor(Cursors.WaitCursor);
            // Only Parameter[0] is forwarded to the lesson form's constructor.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, e.Parameter[0]), true);
        }
        #endregion

        #region get Hepage

        public override string getHelpPage()
        {
            // Fixed help page key for this screen.
            return "128";
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "LearnBasicFormsLessonsNavForm";
        }
        #endregion

        #endregion
    }
}
