/*
 * Shows the grammar lesson navigation screen, which can be left in three ways: start a lesson, go
 * forward or go back. Each control event replaces the main frame's layout with an object created
 * by ObjectFactory, either from a class name in the event or from the previous page in
 * NavigationHistory. The constructor wires all three events and enables all main frame controls.
 */
using System;
using System.ComponentModel;
using Priderex.MemoduxPlus.GUI.Flash.Campus;
using Priderex.MemoduxPlus.GUI.Events;
using System.Windows.Forms;

namespace Priderex.MemoduxPlus.BL.Campus
{
    public class LearnGrammarLessonsNavForm : ContentForm
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "LearnGrammarLessonsNavForm";
        }
        public LearnGrammarLessonsNavForm()
            : base(new LearnGrammarLessonsNavControl())
        {
            InitializeComponent();

            ((LearnGrammarLessonsNavControl)EmbeddedGUIControl).FLStartLessonParameterisedClick +=
                new LearnGrammarLessonsNavControl.FLStartLessonParameterisedClickEventHandler(LearnGrammarLessonsNavForm_FLStartLessonParameterisedClick);
            ((LearnGrammarLessonsNavControl)EmbeddedGUIControl).FLNavigateForwardClick +=
                new LearnGrammarLessonsNavControl.FLNavigateForwardClickEventHandler(LearnGrammarLessonsNavForm_FLNavigateForwardClick);
            ((LearnGrammarLessonsNavControl)EmbeddedGUIControl).FLNavigateBackClick +=
                new LearnGrammarLessonsNavControl.FLNavigateBackClickEventHandler(LearnGrammarLessonsNavForm_FLNavigateBackClick);

            MainFrame.Instance.EnableControlsAll(true);
        }

        #region IWindow Members

        public override void GetBackgroundImage()
        {
            BackgroundFileName = "Campus";
        }
        #endregion

        #region Events

        private void LearnGrammarLessonsNavForm_FLStartLessonParameterisedClick(Object sender, FLParameterisedClickEventArgs e)
        {
            MainFrame.SetCursor(Cursors.WaitCursor);
            // Passes the first event parameter as the single constructor argument, so at least one
            // parameter is required.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, new object[] { e.Parameter[0] }), true);
        }
        private void LearnGrammarLessonsNavForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
        {
            MainFrame.SetCursor(Cursors.WaitCursor);
            // Unlike a lesson start, the forward target is created from the class name alone, with
            // no constructor arguments.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), true);

        }
        private void LearnGrammarLessonsNavForm_FLNavigateBackClick(Object sender, EventArgs e)
        {
            // Back navigation sets no wait cursor and passes false, where both forward paths pass
            // true.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
        }
        #endregion

        #region DB getHelpPage

        public override String getHelpPage()
        {
            return "14";
        }
        #endregion
    }
}
