/*
 * Arena menu page that turns clicks in the embedded navigation control into page changes on the
 * main frame. Each start handler first checks the current lection selection, then builds the
 * parameters the chosen exercise needs and passes them to ObjectFactory, using the class name
 * carried by the event. The coin and inflect handlers stop with a warning, and open nothing, when
 * none of their four word classes has material. The one-from-four handler sizes its slider from
 * the number of vocables loaded for all selected lections.
 */
using System;
using System.Windows.Forms;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.BL.Arena
{
    public partial class ArenaNavForm : ContentForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The base class is handed a new ArenaNavControl, so every cast of EmbeddedGUIControl to
        /// ArenaNavControl below holds. Handlers must be attached after InitializeComponent so that
        /// the designer setup runs first.
        /// </summary>
        public ArenaNavForm() : base( new GUI.Flash.Arena.ArenaNavControl() )
		{
			//
			// Required for Windows Form Designer support
			//
            this.InitializeComponent();
			((Priderex.MemoduxPlus.GUI.Flash.Arena.ArenaNavControl)this.EmbeddedGUIControl).FLStartInflectClick += new Priderex.MemoduxPlus.GUI.Flash.Arena.ArenaNavControl.FLStartInflectClickClickEventHandler(ArenaNavForm_FLStartInflectClick);
            ((Priderex.MemoduxPlus.GUI.Flash.Arena.ArenaNavControl)this.EmbeddedGUIControl).FLNavigateForwardClick += new Priderex.MemoduxPlus.GUI.Flash.MainNavigationControl.FLNavigateForwardClickEventHandler(ArenaNavForm_FLNavigateForwardClick);
            ((Priderex.MemoduxPlus.GUI.Flash.Arena.ArenaNavControl)this.EmbeddedGUIControl).FLNavigateBackClick += new Priderex.MemoduxPlus.GUI.Flash.Arena.ArenaNavControl.FLNavigateBackClickEventHandler(ArenaNavForm_FLNavigateBackClick);
            ((Priderex.MemoduxPlus.GUI.Flash.Arena.ArenaNavControl)this.EmbeddedGUIControl).FLStartOneFromFourClick += new Priderex.MemoduxPlus.GUI.Flash.Arena.ArenaNavControl.FLStartOneFromFourClickEventHandler(ArenaNavForm_FLStartOneFromFourClick);
            ((Priderex.MemoduxPlus.GUI.Flash.Arena.ArenaNavControl)this.EmbeddedGUIControl).FLStartHighscoreClick += new GUI.Flash.Arena.ArenaNavControl.FLStartHighscoreClickEventHandler(ArenaNavForm_FLStartHighscoreClick);
            ((Priderex.MemoduxPlus.GUI.Flash.Arena.ArenaNavControl)this.EmbeddedGUIControl).FLStartCoinClick += new GUI.Flash.Arena.ArenaNavControl.FLStartCoinClickEventHandler(ArenaNavForm_FLStartCoinClick);
            // Enables every main-frame control while this menu is shown.
            MainFrame.Instance.EnableControlsAll(true);
		}

        public override void GetBackgroundImage()
        {
            // Sets the base-class property rather than returning a value; the base class reads
            // BackgroundFileName afterwards.
            BackgroundFileName = "Arena";
        }

        public override string getHelpPage()
        {
            // Help page identifier, returned as a string.
            return "48";
        }

        #region FlashNavigationEvents

        private void ArenaNavForm_FLNavigateForwardClick(object sender, Priderex.MemoduxPlus.GUI.Events.FLNavigateForwardClickEventArgs e)
        {

            // The target page comes only from the event's class name; no extra constructor
            // arguments are passed.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname), true);

        }

        private void ArenaNavForm_FLNavigateBackClick(object sender, EventArgs e)
        {
            // Back navigation rebuilds the previous page from NavigationHistory and passes false
            // where forward navigation passes true.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(NavigationHistory.Instance.GetPreviousPage()), false);
        }

        private void ArenaNavForm_FLStartCoinClick(object sender, GUI.Events.FLStartLessonClickEventArgs e) 
        {
            // Requires at least one selected lection. Only the last entry in
            // SelectedLectionnumbers is checked, even when several lections are selected.
            int lectionNumber = DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1];
            MainFrame.SetCursor(Cursors.WaitCursor);

            bool hasNouns, hasAdjectives, hasVerbInfinitiv, hasPartizipGerundivum;
            int sum = 0;

            // Each flag is true when ArenaLoader counts at least one form of that lesson type for
            // the lection and the resource series code.
            hasNouns = Priderex.MemoduxPlus.DB.Arena.ArenaLoader.countForms(lectionNumber, ResourcesLocations.GetSeriesCode(), DB.Arena.ArenaLoader.LessonType.SUBSTANTIV) > 0;
            hasAdjectives = Priderex.MemoduxPlus.DB.Arena.ArenaLoader.countForms(lectionNumber, ResourcesLocations.GetSeriesCode(), DB.Arena.ArenaLoader.LessonType.ADJEKTIV) > 0;
            hasVerbInfinitiv = Priderex.MemoduxPlus.DB.Arena.ArenaLoader.countForms(lectionNumber, ResourcesLocations.GetSeriesCode(), DB.Arena.ArenaLoader.LessonType.VERB_INFINITIV) > 0;
            hasPartizipGerundivum = Priderex.MemoduxPlus.DB.Arena.ArenaLoader.countForms(lectionNumber, ResourcesLocations.GetSeriesCode(), DB.Arena.ArenaLoader.LessonType.PARTIZIP_GERUNDIVUM) > 0;


            // sum is the number of word classes with material, from 0 to 4; it is used only for
            // the empty check below.
            if (hasNouns) { sum++; }
            if (hasAdjectives) { sum++; }
            if (hasVerbInfinitiv) { sum++; }
            if (hasPartizipGerundivum) { sum++; }


            if (sum == 0)
            {
                // The cursor is reset before the modal warning so the wait cursor is not shown
                // while the box is open.
                MainFrame.SetCursor(Cursors.Default);
                Priderex.MemoduxPlus.GUI.CSharp.MDMessageBox.Show(this, "Zu den ausgewählten Lektionen sind keine Wortarten vorhanden", "Keine Wortarten", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MainFrame.SetCursor(Cursors.Default);
            // All four flags are passed on, so the target form receives even the classes that are
            // false.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, hasNouns, hasAdjectives, hasVerbInfinitiv, hasPartizipGerundivum), true);

        }

        private void ArenaNavForm_FLStartOneFromFourClick(object sender, GUI.Events.FLStartLessonClickEventArgs e)
        {
            MainFrame.SetCursor(Cursors.WaitCursor);
            // The slider container is built with fixed limits; its maximum is then replaced by the
            // actual vocable count of all selected lections.
            var container = new SliderParameterContainer(2, 20, 10, 1, 50, 25, "- Eins aus Vier -", "OneFromFourForm", true);
            container.MaxCount = DB.ObjectLoader.loadVocableForArena(DataContainer.Instance.SelectedLectionnumbers.ToArray(), ResourcesLocations.GetSeriesCode()).Count;
            // The default and preselected count is half the vocables, rounded down, with a floor
            // of 1. For example, 7 vocables give 3, while 1 or 0 vocables give 1.
            container.SelectedCount = container.DefaultCount = container.MaxCount > 1 ? container.MaxCount / 2 : 1;
            MainFrame.SetCursor(Cursors.Default);
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, container), true);
        }

        private void ArenaNavForm_FLStartHighscoreClick(object sender, GUI.Events.FLStartLessonClickEventArgs e)
        {
            // The highscore page opens filtered to the one-from-four exercise type, whatever
            // exercise was last played.
            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, MemoduxPlus.DB.Arena.HighscoreBean.ExcerciseType.ONEFROMFOUR_EXERCISE), true);
        }


        private void ArenaNavForm_FLStartInflectClick(object sender, GUI.Events.FLStartLessonClickEventArgs e)
        {
            MainFrame.SetCursor(Cursors.WaitCursor);
            int sum = 0;

            bool hasNouns, hasAdjectives, hasPronomina, hasVerbs;

            // As in the coin handler, only the last selected lection is checked. Here the series
            // code comes from the user rather than from ResourcesLocations.
            int lectionNumber = DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1];

            hasNouns = Priderex.MemoduxPlus.DB.Arena.ArenaLoader.isInflectTimePossible(lectionNumber, DataContainer.Instance.User.getSeriesCode(), "Substantiv");

            hasAdjectives = Priderex.MemoduxPlus.DB.Arena.ArenaLoader.isInflectTimePossible(lectionNumber, DataContainer.Instance.User.getSeriesCode(), "Adjektiv");

            hasPronomina = Priderex.MemoduxPlus.DB.Arena.ArenaLoader.isInflectTimePossible(lectionNumber, DataContainer.Instance.User.getSeriesCode(), "Pronomina");

            hasVerbs = Priderex.MemoduxPlus.DB.Arena.ArenaLoader.isInflectTimePossible(lectionNumber, DataContainer.Instance.User.getSeriesCode(), "Verb");

            // The container is created before the availability check, and the target form receives
            // it together with the four flags.
            var container = new InflectSliderParameterContainer("", 10, 120, 60, 1, 1, 1, "- Flektieren auf Zeit -", "InflectTimeForm", false);

            if (hasNouns) { sum++; }
            if (hasAdjectives) { sum++; }
            if (hasPronomina) { sum++; }
            if (hasVerbs) { sum++; }


            // When no word class is possible, the wait cursor is cleared and a warning is shown;
            // no page is opened.
            if (sum == 0) 
            {
                MainFrame.SetCursor(Cursors.Default);
                Priderex.MemoduxPlus.GUI.CSharp.MDMessageBox.Show(this, "Zu den ausgewählten Lektionen sind keine Wortarten vorhanden.", "Keine Wortarten", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                return; 
            }
                                                                                                                                                                                     
            MainFrame.SetCursor(Cursors.Default);

            MainFrame.Instance.SetLayout(ObjectFactory.GetObject(e.BLRelClassname, container, hasNouns, hasAdjectives, hasPronomina, hasVerbs), true);         
        }
       #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.Text = "ArenaNavForm";
        }

        #endregion
    }
}
