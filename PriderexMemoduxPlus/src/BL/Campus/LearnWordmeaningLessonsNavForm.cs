/*
 * Builds the menu for word-meaning lesson exercises by embedding a
 * LearnWordmeaningLessonsNavControl and routing its three click events to page changes on
 * MainFrame. On construction it loads the prefix, simplex and suffix entries for the last entry in
 * the selected lesson numbers, and shows the word-formation drills only when one of those lists
 * has at least three entries. Forward and lesson-start clicks build the next form through
 * ObjectFactory from a class name carried in the event args. Back clicks rebuild whatever page
 * NavigationHistory reports as the previous one.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using Priderex.MemoduxPlus;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Campus;
using System.ComponentModel;
using System.Drawing;
using Priderex.MemoduxPlus.Tools;


namespace Priderex.MemoduxPlus.BL.Campus
{
    public class LearnWordmeaningLessonsNavForm : ContentForm 
    {


        #region Constructor
        public LearnWordmeaningLessonsNavForm()
            : base(new LearnWordmeaningLessonsNavControl())
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            ((LearnWordmeaningLessonsNavControl)EmbeddedGUIControl).FLStartLessonParameterisedClick += new LearnWordmeaningLessonsNavControl.FLStartLessonParameterisedClickEventHandler(LearnWordmeaningLessonsNavForm_FLStartLessonParameterisedClick);
            ((LearnWordmeaningLessonsNavControl)EmbeddedGUIControl).FLNavigateForwardClick += new LearnWordmeaningLessonsNavControl.FLNavigateForwardClickEventHandler(LearnWordmeaningLessonsNavForm_FLNavigateForwardClick);
            ((LearnWordmeaningLessonsNavControl)EmbeddedGUIControl).FLNavigateBackClick += new LearnWordmeaningLessonsNavControl.FLNavigateBackClickEventHandler(LearnWordmeaningLessonsNavForm_FLNavigateBackClick);

            // overview for word meaning learning is not available for every lesson
            System.Collections.IList wpm = Priderex.MemoduxPlus.DB.ObjectLoader.loadCampusPrefix(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode());
            // All three queries use the same lesson, the last element of SelectedLectionnumbers,
            // and the same series code.
            System.Collections.IList wpm2 = Priderex.MemoduxPlus.DB.ObjectLoader.loadCampusSimplex(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode());
            System.Collections.IList wpm3 = Priderex.MemoduxPlus.DB.ObjectLoader.loadCampusSuffix(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode());

            // Three entries in any single list is enough. For example, 2 prefixes, 0 simplex and 3
            // suffixes show the drills, while 2, 2 and 2 hide them because no list reaches three.
            if ((wpm.Count>= 3) || (wpm2.Count >= 3) || (wpm3.Count >= 3))
            {
                ((LearnWordmeaningLessonsNavControl)EmbeddedGUIControl).SetWortbildungsübungenVisible(true);
            }
            else
            {
                ((LearnWordmeaningLessonsNavControl)EmbeddedGUIControl).SetWortbildungsübungenVisible(false);

            }

            SmoothEnabled = false;

            //Wichtig zurücksetzen, damit beim Ausführen eines Lernspiels die LoadingBox angezeigt wird
            MainFrame.SetCursor(Cursors.Default);

            //Speakbutton inaktiv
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
        /// Opens the page named by e.BLRelClassname. The bool passed to SetLayout is true here and
        /// on lesson start, but false on back navigation.
        /// </summary>
        private void LearnWordmeaningLessonsNavForm_FLNavigateForwardClick(object sender, FLNavigateForwardClickEventArgs e)
        {
            // The wait cursor covers the build of the target form; this form's own constructor
            // sets the cursor back to Default when it is shown.
            MainFrame.SetCursor(Cursors.WaitCursor);
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), true);
        }

        private void LearnWordmeaningLessonsNavForm_FLNavigateBackClick(object sender, EventArgs e)
        {
            // The previous page's class name comes from NavigationHistory, so this screen keeps no
            // state of its own about where it was opened from.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
        }

        private void LearnWordmeaningLessonsNavForm_FLStartLessonParameterisedClick(object sender, FLParameterisedClickEventArgs e)
        {
            MainFrame.SetCursor(Cursors.WaitCursor);
            // Only the first element of the event's Parameter array is handed to the target form's
            // constructor; any further elements are ignored here.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, e.Parameter[0]), true);
        }
        #endregion

        #region get Hepage

        public override string getHelpPage()
        {
            // The help page is identified by a fixed string key, here "13".
            return "13";
        }

        #endregion



        #region Initialize

        /// <summary>
        /// Holds the designer's component container, which is created in InitializeComponent and
        /// released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal (disposing true), not when called
            // from a finalizer.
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
            this.Text = "LearnWordmeaningLessonsNavForm";
        }
        #endregion

        #endregion
    }
}
