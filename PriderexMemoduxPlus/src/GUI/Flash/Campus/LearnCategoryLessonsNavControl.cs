/*
 * Hosts the Campus lesson selection movie and checks, before a lesson starts, that the chosen
 * lesson has enough words. FlashCall matches the action. For "startLesson" it takes the exercise
 * name from the first parameter, runs CheckNumberOfSections on it and raises
 * FLStartLessonParameterisedClick only if the check passes; for "navBack" it raises
 * FLNavigateBackClick. The check reads the selected lesson numbers from the shared DataContainer,
 * loads the word list of the highest of them through ObjectLoader according to the exercise's
 * suffix, and shows a message box when the count is too low.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.CSharp;

namespace Priderex.MemoduxPlus.GUI.Flash.Campus
{
    /// <summary>
    /// Presents the navigation of the learning material using Flash.
    /// </summary>
    public partial class LearnCategoryLessonsNavControl : ContentControl
    {
        public delegate void FLStartLessonParameterisedClickEventHandler(object sender, FLParameterisedClickEventArgs e);
        public delegate void FLNavigateBackClickEventHandler(object sender, EventArgs e);


        #region EVENTS
        /// <summary>
        /// Backing delegate for the start event. FlashCall invokes it directly and passes the
        /// exercise name as the parameter.
        /// </summary>
        private FLStartLessonParameterisedClickEventHandler m_FLStartLessonParameterisedClick;
        public event FLStartLessonParameterisedClickEventHandler FLStartLessonParameterisedClick
        {
            add { m_FLStartLessonParameterisedClick = (FLStartLessonParameterisedClickEventHandler)System.Delegate.Combine(m_FLStartLessonParameterisedClick, value); }
            remove { m_FLStartLessonParameterisedClick = (FLStartLessonParameterisedClickEventHandler)System.Delegate.Remove(m_FLStartLessonParameterisedClick, value); }
        }

        private FLNavigateBackClickEventHandler m_FLNavigateBackClick;
        public event FLNavigateBackClickEventHandler FLNavigateBackClick
        {
            add { m_FLNavigateBackClick = (FLNavigateBackClickEventHandler)System.Delegate.Combine(m_FLNavigateBackClick, value); }
            remove { m_FLNavigateBackClick = (FLNavigateBackClickEventHandler)System.Delegate.Remove(m_FLNavigateBackClick, value); }
        }
        #endregion
        

        #region CONSTRUCTORS
        /// <summary>
        /// Initializes a new instance of GUI.Flash.Campus.LearnCategoryLessonsNavControl.
        /// The Flash movie Campus\LearnCategoryLessons.swf is loaded from the Flash file path.
        /// </summary>
		public LearnCategoryLessonsNavControl()
		{
            InitializeComponent();
            this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Campus\\LearnCategoryLessons.swf";
		}
		#endregion

		
		#region METHODS
        /// <summary>
        /// Calls a Flash method.
        /// </summary>
        /// <param name="strAreaName">the name of the area</param>
        /// <param name="strClassName">the name of the Flash class (e.g. the Flash movie)</param>
        /// <param name="strAction">the name of the method in the Flash class</param>
        /// <param name="strParameterList">a list of parameters for the method (as strings). </param>
        public override void FlashCall(string strAreaName, string strClassName,
            string strAction, List<string> strParameterList)
        {
            #region START LESSON
            // For "startLesson" the movie must send at least one parameter, because
            // strParameterList[0] is read without a length check. The word count check runs only
            // while a start handler is attached, so with no subscriber no message box appears.
            if (strAction == "startLesson")
            {
                if (m_FLStartLessonParameterisedClick != null)
                {
                    if (CheckNumberOfSections(strParameterList[0]) == true)
                    {
                        m_FLStartLessonParameterisedClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList[0]));
                    }
                }
            }
            #endregion
            #region NAV BACK
            else if (strAction == "navBack")
            {
                if (m_FLNavigateBackClick != null)
                {
                    m_FLNavigateBackClick(this, new EventArgs());
                }
            }
            #endregion
        }

        /// <summary>
        /// Makes sure that enough vocables are availible.
        /// </summary>
        /// <param name="strAction">The name of the exercice that the user attempts to start.</param>
        /// <returns>True if the exercice can be started. False if there are not enough vocables availible.</returns>
        private bool CheckNumberOfSections(string strAction)
        {
            // Sorting in place puts the highest selected lesson number last, and that is the
            // number used below; the sort also changes the order of the shared list for every
            // other reader. The list must hold at least one number, because Count - 1 is used as
            // an index.
            DataContainer.Instance.SelectedLectionnumbers.Sort();
            // Starts as an empty list, so an exercise name that matches none of the three suffixes
            // keeps a count of zero. For example, "AttachWords" then fails the three-word rule and
            // "LearnWords" fails the one-word rule.
            System.Collections.IList iListVocables = new System.Collections.ArrayList();
            
            // Only the suffix of the exercise name selects the loader. Each loader loads the words
            // of the highest selected lesson for the current series code.
            if (strAction.EndsWith("ObjectFields"))
            {
                iListVocables = ObjectLoader.loadThingfield(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode());
            }
            else if (strAction.EndsWith("WordFields"))
            {
                iListVocables = ObjectLoader.loadWordfield(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode());
            }
            else if (strAction.EndsWith("WordFamilies"))
            {
                iListVocables = ObjectLoader.loadWordfamily(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1], ResourcesLocations.GetSeriesCode());
            }

            //Fuer den start des "Zuordnungsspiels" muessen mind 3 Objekte vorhanden sein
            //Fuer den Start des "Lernens" muss mind 1 Objekt vorhanden sein
            if (iListVocables.Count < 3 && strAction.StartsWith("Attach") == true)
            {
                // Names starting with "Attach" need at least three words. For example, with
                // lessons 2 and 5 selected and lesson 5 holding two entries, "AttachObjectFields"
                // stops here and returns false. The message box is owned by the form that holds
                // this control.
                MDMessageBox.Show(this.FindForm(), "Für den Start einer Zuordnungslektion müssen mindestens drei Vokabeln vorhanden sein. Bitte wähle eine höhere Lektion.", "Zu wenige Vokabeln.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else if (iListVocables.Count < 1 && strAction.StartsWith("Learn") == true)
            {
                // Names starting with "Learn" need only one word. Any other prefix skips both
                // rules and returns true, even with an empty list.
                MDMessageBox.Show(this.FindForm(), "Für den Start einer Übungslektion muss mindestens eine Vokabel vorhanden sein. Bitte wähle eine höhere Lektion.", "Zu wenige Vokabeln.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }
        #endregion
    }
}
