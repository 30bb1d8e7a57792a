/*
 * Shows the word formation lesson navigation screen and switches the main frame's layout when a
 * lesson is started or the user goes back. The constructor wires both control events and resets
 * the cursor and control state. Starting a lesson builds the screen named in the event, while
 * going back rebuilds the previous page from NavigationHistory.
 */
using System;
using System.ComponentModel;
using Priderex.MemoduxPlus.GUI.Flash.Campus;
using Priderex.MemoduxPlus.GUI.Events;
using System.Windows.Forms;

namespace Priderex.MemoduxPlus.BL.Campus
{
    public class WordFormationLessonsNavForm : ContentForm
    {
        #region Constructors

        private System.ComponentModel.IContainer components = null;

        public WordFormationLessonsNavForm()
            : base(new WordFormationLessonsNavControl())
        {
            InitializeComponent();

            ((WordFormationLessonsNavControl)EmbeddedGUIControl).FLStartLessonParameterisedClick +=
                new WordFormationLessonsNavControl.FLStartLessonParameterisedClickEventHandler(WordFormationLessonsNavForm_FLStartLessonParameterisedClick);
            ((WordFormationLessonsNavControl)EmbeddedGUIControl).FLNavigateBackClick +=
                new WordFormationLessonsNavControl.FLNavigateBackClickEventHandler(WordFormationLessonsNavForm_FLNavigateBackClick);

            // Sets the default cursor once this screen is built, which ends a wait cursor such as
            // the one the start handler sets before switching.
            MainFrame.SetCursor(Cursors.Default);
            MainFrame.Instance.EnableControls(false, true, true, true, true, true);

        }
        #endregion

        #region IWindow Members

        public override void GetBackgroundImage()
        {
            BackgroundFileName = "Campus";
        }
        #endregion

        #region Events

        private void WordFormationLessonsNavForm_FLStartLessonParameterisedClick(Object sender, FLParameterisedClickEventArgs e)
        {
            MainFrame.SetCursor(Cursors.WaitCursor);
            // Creates the object named by BLRelClassname with the first event parameter as its
            // only constructor argument, so the event needs at least one parameter. The layout
            // call passes true here and false when going back.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, new object[] { e.Parameter[0] }), true);
        }

        private void WordFormationLessonsNavForm_FLNavigateBackClick(Object sender, EventArgs e)
        {
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
        }
        #endregion

        #region DB getHelpPage

        public override String getHelpPage()
        {
            return "62";
        }
        #endregion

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
            this.Text = "WordFormationLessonsNavForm";
        }

    }
}
