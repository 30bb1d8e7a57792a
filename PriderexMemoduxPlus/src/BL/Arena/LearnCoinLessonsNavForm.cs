/*
 * Shows the menu for the coin drills and tells the embedded control which word classes (nouns,
 * adjectives, verbs and participles) have material, using flags the caller passes in. A slider
 * start counts the available forms of the chosen word class for the highest selected lesson. From
 * that count it builds a SliderParameterContainer and hands it to the drill form named in the
 * event. Plain lesson starts and back clicks are routed to MainFrame page changes, as in the other
 * menus.
 */
using System;
using System.Web;
using System.Windows.Forms;
using Priderex.MemoduxPlus;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.Arena;
using Priderex.MemoduxPlus.GUI.CSharp;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI.Flash.Arena;
using Priderex.MemoduxPlus.Tools;
using System.ComponentModel;
using System.Drawing;

namespace Priderex.MemoduxPlus.BL.Arena
{
    public class LearnCoinLessonsNavForm : ContentForm 
    {
        #region Constructor

        public LearnCoinLessonsNavForm(bool bExistSubstantive, bool bExistAdjectives, bool bExistVerbs, bool bExistPartizip)
            : base(new LearnCoinLessonsNavControl())
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            ((LearnCoinLessonsNavControl)EmbeddedGUIControl).FLStartLessonParameterisedClick += new LearnCoinLessonsNavControl.FLStartLessonParameterisedClickEventHandler(LearnCoinLessonsNavForm_FLStartLessonParameterisedClick);
            ((LearnCoinLessonsNavControl)EmbeddedGUIControl).FLNavigateBackClick += new LearnCoinLessonsNavControl.FLNavigateBackClickEventHandler(LearnCoinLessonsNavForm_FLNavigateBackClick);
            ((LearnCoinLessonsNavControl)EmbeddedGUIControl).FLStartLessonSliderClick += new LearnCoinLessonsNavControl.FLStartLessonSliderClickEventHandler(LearnCoinLessonsNavForm_FLStartLessonSliderClick);

            int iLesson = DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1];

            ((LearnCoinLessonsNavControl)EmbeddedGUIControl).SetLessonParams(bExistSubstantive, bExistAdjectives, bExistVerbs, bExistPartizip);
            
            //Speakbutton inaktiv Suche und Help Aktiv
            MainFrame.Instance.EnableControls(false, true, true, true, true, true);

        }

        #endregion


        #region Background

        public override void GetBackgroundImage()
        {
            BackgroundFileName = "Arena";
        }

        #endregion


        #region Events
        private void LearnCoinLessonsNavForm_FLStartLessonParameterisedClick(object sender, FLParameterisedClickEventArgs e)
        {
            // Forwards only Parameter[0] to the target form, and sets no wait cursor first.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, e.Parameter[0]), true);
        }

        private void LearnCoinLessonsNavForm_FLNavigateBackClick(object sender, EventArgs e)
        {
            // Reopens the page NavigationHistory returns as previous, passing false as all back
            // moves do.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
        }

        private void LearnCoinLessonsNavForm_FLStartLessonSliderClick(object sender, FLParameterisedClickEventArgs e)
        {
            // Stays null when e.Parameter[1] matches none of the four cases, and is then passed on
            // as null.
            SliderParameterContainer oSliderParameterContainer = null;
            int iLesson = DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1];
            int iCount = 0;

            // Parameter[1] holds the word-class string; these are the same four strings that
            // CoinForm's constructor switches on.
            switch (e.Parameter[1])
            {
                case "LearnSubstantiv":
                    iCount = ArenaLoader.countForms(iLesson, ResourcesLocations.GetSeriesCode(), ArenaLoader.LessonType.SUBSTANTIV);
                    // Only the form count and the title differ between cases. The count and half
                    // of it, rounded down by integer division (25 gives 12), are passed, and the
                    // other numbers are the same for every word class.
                    oSliderParameterContainer = new SliderParameterContainer(6, 40, 20, 1, iCount, iCount / 2, "- Lernen von Substantiven -", e.Parameter[0], true, e.Parameter);
                    break;
                case "LearnAdjektiv":
                    iCount = ArenaLoader.countForms(iLesson, ResourcesLocations.GetSeriesCode(), ArenaLoader.LessonType.ADJEKTIV);
                    oSliderParameterContainer = new SliderParameterContainer(6, 40, 20, 1, iCount, iCount / 2, "- Lernen von Adjektiven -", e.Parameter[0], true, e.Parameter);
                    break;
                case "LearnVerb":
                    iCount = ArenaLoader.countForms(iLesson, ResourcesLocations.GetSeriesCode(), ArenaLoader.LessonType.VERB_INFINITIV);
                    oSliderParameterContainer = new SliderParameterContainer(6, 40, 20, 1, iCount, iCount / 2, "- Lernen von Verben -", e.Parameter[0], true, e.Parameter);
                    break;
                case "LearnPartizip":
                    iCount = ArenaLoader.countForms(iLesson, ResourcesLocations.GetSeriesCode(), ArenaLoader.LessonType.PARTIZIP_GERUNDIVUM);
                    oSliderParameterContainer = new SliderParameterContainer(6, 40, 20, 1, iCount, iCount / 2, "- Lernen von Partizipien -", e.Parameter[0], true, e.Parameter);
                    break;
            }


            // The drill form receives the whole container, including e.Parameter, and is opened
            // with false, as back moves are.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, oSliderParameterContainer), false);
        }
        #endregion

        #region get Hepage

        public override string getHelpPage()
        {
            // Same help page key as the coin drill itself.
            return "141";
        }

        #endregion


        #region Initialize

        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer.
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
            this.Text = "LearnCoinLessonsNavForm";
        }
        #endregion

        #endregion

    }
}
