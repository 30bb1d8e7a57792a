/*
 * Hosts the lesson filmstrip in a single borderless form reached through Instance, and keeps the
 * shared selection in DataContainer in step with the movie's highlights. Every change follows the
 * same steps: the list is changed and sorted ascending, the affected lessons are highlighted or
 * cleared, and the overview gets the whole list. The menu bar then shows the sequence of the
 * highest selected lesson. The event handlers keep between one and five lessons selected and move
 * the visible range so the changed lessons stay in view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.EntityClasses;

namespace Priderex.MemoduxPlus.BL
{
    /// <summary>
    /// Dieses Form beinhaltet den PensumSelectionControl. Es erlaubt also die Auswahl einer Lektion.
    /// </summary>
    public class PensumSelectionForm : HelpSupportingForm
    {
        #region User Interface

        #region eigener MouseMove-Event 

        /// <summary>
        /// Hides the inherited MouseMove. It is raised only by forwarding the embedded control's
        /// moves, with this form as sender.
        /// </summary>
        public event MouseEventHandler MouseMove;
        #endregion


        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent

        /// <summary>
        /// Uses EmbeddedGUIControl and m_oLocationForm, so the control must be assigned before this
        /// runs. Field initializers have already set the location to (30, 0).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "PensumSelectionForm";
            this.Location = m_oLocationForm;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.Controls.Add(EmbeddedGUIControl);
            this.FormBorderStyle = FormBorderStyle.None;
            EmbeddedGUIControl.Size = this.Size;
        }
        #endregion
        #region private fields


        /// <summary>
        /// Hält die Initiale Grösse des PensumSelectionForms fest.
        /// </summary>
        private readonly Size m_oInitDrawingSize = new Size(217, 760);

        #endregion

        /// <summary>
        /// Hält die Position der Form fest.
        /// </summary>
        private Point m_oLocationForm = new Point(30, 0);

        /// <summary>
        /// Hält das durch das PensumSelectionForm eingepackte PensumSelectionControl fest.
        /// </summary>
        private PensumSelectionControl m_oEmbeddedGUIControl;


        #region constructor, destructor, singleton


        /// <summary>
        /// default-Konstruktor des PensumSelectionForms.
        /// </summary>
        public PensumSelectionForm()
        {
            //wir erzeugen den FlashController
            this.EmbeddedGUIControl = new PensumSelectionControl();
            InitializeComponent();
            // Keeps the control the same size as the form whenever the form is resized.
            this.Resize += new EventHandler(PensumSelectionForm_Resize);

            // Each movie event for selecting, unselecting, extending or clicking a lesson goes to
            // a handler below.
            EmbeddedGUIControl.FLLectionSelected += new PensumSelectionControl.FLLectionSelectedEventHandler(PensumSelectionForm_FLLectionSelected);
            EmbeddedGUIControl.FLLectionUnselected += new PensumSelectionControl.FLLectionUnselectedEventHandler(PensumSelectionForm_FLLectionUnselected);
            EmbeddedGUIControl.FLLectionSelectionIncrement += new PensumSelectionControl.FLLectionSelectionIncrementEventHandler(PensumSelectionForm_FLLectionSelectionIncrement);
            EmbeddedGUIControl.FLLectionSelectionDecrement += new PensumSelectionControl.FLLectionSelectionDecrementEventHandler(PensumSelectionForm_FLLectionSelectionDecrement);
            EmbeddedGUIControl.FLCircleClick += new PensumSelectionControl.FLCircleClickEventHandler(PensumSelectionForm_FLCircleClick);

            //wir lassen die Maus-Position vom PensumSelectionControl bis hierher delegieren
            EmbeddedGUIControl.MouseMove += new MouseEventHandler(EmbeddedGUIControl_MouseMove);
        }

        /// <summary>
        /// Delegiert den MouseMove-Event des PensumSelectionControls weiter
        /// </summary>
        private void EmbeddedGUIControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseMove != null)
                MouseMove(this, e);
        }

        /// <summary>
        /// Handles das Resizeevent
        /// </summary>
        private void PensumSelectionForm_Resize(object sender, EventArgs e)
        {
            EmbeddedGUIControl.Size = this.Size;
        }


        /// <summary>
        /// Filled on first access to Instance and reused after that.
        /// </summary>
        private static PensumSelectionForm s_oPensumSelection = null;

        /// <summary>
        /// Statischer Konstruktor.
        /// </summary>
        static PensumSelectionForm()
        {
        }

        /// <summary>
        /// Liefert die Singleton-Referenz des PensumSelectionForms
        /// </summary>
        public static PensumSelectionForm Instance
        {
            get
            {
                if (s_oPensumSelection == null)
                    s_oPensumSelection = new PensumSelectionForm();
                return s_oPensumSelection;
            }
        }
        #endregion

        #region private Methoden
        /// <summary>
        /// Läd die Lektionsbilder auf das Formular.
        /// </summary>
        public void LoadLectionImages()
        {
            // Does its work only once. The flag is set only after the movie has accepted both the
            // filmstrip length and the pictures, so a failed call is retried on the next call.
            if (m_bPicturesLoaded)
                return;

            string strSeriesCode = ResourcesLocations.GetSeriesCode();

            // Stored before the movie is asked, so the last lesson number is known even if the
            // filmstrip call fails.
            DataContainer.Instance.LastLectionNumber = ObjectLoader.getMaxLessonForSeries(strSeriesCode);
            
            // A null answer from the movie counts as failure and ends in ArgumentNullException.
            if (EmbeddedGUIControl.SetFilmstripLength(DataContainer.Instance.LastLectionNumber) != null)
            {
                List<PensumSelectionLectionData> PensumSelectionLectionDataList = new List<PensumSelectionLectionData>();
                string strFilename;
                string strLectionnumber;
                int iLengthLectionnumber;
                // Lessons are always numbered from 1 up to and including LastLectionNumber.
                for (int iLectionNumber = 1; iLectionNumber < DataContainer.Instance.LastLectionNumber + 1; iLectionNumber++)
                {
                    strLectionnumber = "";
                    iLengthLectionnumber = iLectionNumber.ToString().Length;
                    // Pads the number to three digits: lesson 7 gets 00 and becomes 007, lesson 42
                    // becomes 042, and from 100 on no zero is added.
                    for (int i = 0; i < 3 - iLengthLectionnumber; i++)
                    {
                        strLectionnumber += "0";
                    }
                    
                    // Example: for lesson 7 the path is the image folder, then Lection, then the
                    // series code as a folder, then a file named from the series code, 007 and
                    // .png.
                    strFilename = ResourcesLocations.GetImageLocation() + @"Lection\" + strSeriesCode + @"\" + strSeriesCode + strLectionnumber + iLectionNumber + ".png";
                    PensumSelectionLectionDataList.Add(new PensumSelectionLectionData(strFilename, iLectionNumber, iLectionNumber));
                }


                // If the movie rejects the pictures, nothing is thrown and the flag stays false.
                if (EmbeddedGUIControl.SetLectionPictures(PensumSelectionLectionDataList.ToArray()) != null)
                {
                    m_bPicturesLoaded = true;
                    return;
                }
            }
            else
            {
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// Stellt in der MenubarForm die Sequenzinformation bezüglich der aktuell selektiten Lektionen im Filmstrip ein.
        /// </summary>
        private void SetSequenzInformationInMenubar()
        {
            // Needs a logged-in user and at least one selected lesson, because
            // MaxSelectedLectionnumber sorts the list in place and reads its last element.
            SequencesEntity currentSequence = ObjectLoader.getSequence(DataContainer.Instance.User.getSeriesCode(), DataContainer.Instance.MaxSelectedLectionnumber);

            MenubarForm.Instance.SetSequenzTitle(currentSequence.Title);
            MenubarForm.Instance.SetSequenzColor(currentSequence.Colour, "0x000000");
        }
        #endregion

        #region other public methods

        /// <summary>
        /// Linkt die entsprechende LektionsSelektion ein.
        /// </summary>
        public void SetLectionSelected(List<int> oLectionNumbers, bool bSelected)
        {
            // Highlights each given lesson with bSelected and adds it to or removes it from the
            // shared selection. The list is sorted once, after the loop.
            for (int i = 0; i < oLectionNumbers.Count; i++)
            {
                EmbeddedGUIControl.SetLectionSelected(oLectionNumbers[i], bSelected);
                if (!bSelected)
                    DataContainer.Instance.SelectedLectionnumbers.Remove(oLectionNumbers[i]);
                else if (!DataContainer.Instance.SelectedLectionnumbers.Contains(oLectionNumbers[i]))
                    DataContainer.Instance.SelectedLectionnumbers.Add(oLectionNumbers[i]);
            }

            // The other handlers rely on ascending order: index 0 is the lowest selected lesson
            // and the last index is the highest.
            DataContainer.Instance.SelectedLectionnumbers.Sort();

            EmbeddedGUIControl.SetSelectionOverview(DataContainer.Instance.SelectedLectionnumbers.ToArray());

            SetSequenzInformationInMenubar();
        }

        /// <summary>
        /// Ermöglicht die Lektionspensum-Auswahl.
        /// </summary>
        public void EnablePensumSelection(bool bEnable)
        {
            EmbeddedGUIControl.PensumSelectionEnable = bEnable;
        }

        public void MovePensumSelektionTo(int iNumberTopLektion)
        {
            EmbeddedGUIControl.MovePensumSelektionTo(iNumberTopLektion);
        }

        /// <summary>
        /// Delegiert das Event direkt weiter an das PensumSelectionControl.
        /// </summary>
        public void SetMouseIsOver(bool bMouseOver)
        {
            EmbeddedGUIControl.SetMouseIsOver(bMouseOver);
        }
        #endregion

        /// <summary>
        /// Verwaltet das PensumSelectionControl. 
        /// </summary>
        public PensumSelectionControl EmbeddedGUIControl
        {
            get { return m_oEmbeddedGUIControl; }
            set { m_oEmbeddedGUIControl = value; }
        }

        /// <summary>
        /// Liefert die initiale Grösse des PensumSelectionForms.
        /// </summary>
        public Size InitDrawingSize
        {
            get { return m_oInitDrawingSize; }
        }

        #region Event-Handler (für die PensumSelectionControl-Events)

        /// <summary>
        /// Das Ereignis wird ausgelöst, wenn die Lektionsauswahl nach vorne erweitert wird.
        /// </summary>
        private void PensumSelectionForm_FLLectionSelectionDecrement(object sender, EventArgs e)
        {
            // Extends the selection by the lesson below the lowest one. Nothing is added when the
            // selection is empty or already holds the first lesson of the course.
            if (DataContainer.Instance.SelectedLectionnumbers.Count == 0)
                return;

            if (!(DataContainer.Instance.SelectedLectionnumbers.Contains(DataContainer.Instance.FirstLectionNumber) && DataContainer.Instance.SelectedLectionnumbers.Count > 0))
            {
                // With fewer than five lessons, the new one is simply added.
                if (DataContainer.Instance.SelectedLectionnumbers.Count < 5)
                {
                    int newLektion = DataContainer.Instance.SelectedLectionnumbers[0] - 1;
                    DataContainer.Instance.SelectedLectionnumbers.Add(newLektion);
                    DataContainer.Instance.SelectedLectionnumbers.Sort();

                    EmbeddedGUIControl.SetLectionSelected(newLektion, true);
                    EmbeddedGUIControl.SetSelectionOverview(DataContainer.Instance.SelectedLectionnumbers.ToArray());
                    EmbeddedGUIControl.MovePensumSelektionTo(newLektion);

                }
                else if (DataContainer.Instance.SelectedLectionnumbers.Count == 5)
                {
                    // With five lessons the range shifts down: the highest lesson is dropped and
                    // the one below the lowest is added. Example: 4 to 8 selected gives 3 to 7,
                    // and the filmstrip moves so that 3 is at the top.
                    int newLektion = DataContainer.Instance.SelectedLectionnumbers[0] - 1;
                    int oldLektion = DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1];
                    DataContainer.Instance.SelectedLectionnumbers.Remove(oldLektion);
                    EmbeddedGUIControl.SetLectionSelected(oldLektion, false);

                    DataContainer.Instance.SelectedLectionnumbers.Add(newLektion);
                    DataContainer.Instance.SelectedLectionnumbers.Sort();

                    EmbeddedGUIControl.SetLectionSelected(newLektion, true);
                    EmbeddedGUIControl.SetSelectionOverview(DataContainer.Instance.SelectedLectionnumbers.ToArray());
                    EmbeddedGUIControl.MovePensumSelektionTo(newLektion);
                }
            }
            // Runs even when the selection did not change.
            SetSequenzInformationInMenubar();
        }

        /// <summary>
        /// Das Ereignis wird ausgelöst, wenn die Lektionsauswahl nach hinten erweitert wird.
        /// </summary>
        private void PensumSelectionForm_FLLectionSelectionIncrement(object sender, EventArgs e)
        {
            // Extends the selection by the lesson above the highest one. If the last lesson of the
            // course is already selected, nothing changes, not even the menu bar.
            if (DataContainer.Instance.SelectedLectionnumbers.Count == 0)
                return;

            int lastLectionNumber = DataContainer.Instance.LastLectionNumber;

            if (!DataContainer.Instance.SelectedLectionnumbers.Contains(lastLectionNumber))
            {
                if (DataContainer.Instance.SelectedLectionnumbers.Count == 5)
                {
                    // With five lessons the lowest is dropped first, so the range shifts up.
                    int replaceLektion = DataContainer.Instance.SelectedLectionnumbers[0];
                    DataContainer.Instance.SelectedLectionnumbers.Remove(replaceLektion);
                    DataContainer.Instance.SelectedLectionnumbers.Sort();
                    EmbeddedGUIControl.SetLectionSelected(replaceLektion, false);
                }
                int newLektion = DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1] + 1;
                DataContainer.Instance.SelectedLectionnumbers.Add(newLektion);
                DataContainer.Instance.SelectedLectionnumbers.Sort();

                EmbeddedGUIControl.SetLectionSelected(newLektion, true);
                EmbeddedGUIControl.SetSelectionOverview(DataContainer.Instance.SelectedLectionnumbers.ToArray());
                // Moves the top to the highest lesson minus 4. Example: 4 to 8 selected gives 5 to
                // 9, and the top becomes 5.
                EmbeddedGUIControl.MovePensumSelektionTo(DataContainer.Instance.SelectedLectionnumbers[DataContainer.Instance.SelectedLectionnumbers.Count - 1] - 4);

                SetSequenzInformationInMenubar();
            }

        }

        /// <summary>
        /// Das Ereignis wird ausgelöst, wenn eine Lektion abgewählt wird.
        /// </summary>
        private void PensumSelectionForm_FLLectionUnselected(object sender, FLLectionSelectionEventArgs e)
        {
            // Numbers that are not selected are ignored.
            if (DataContainer.Instance.SelectedLectionnumbers.Contains(e.Lectionnumber))
            {
                if (DataContainer.Instance.SelectedLectionnumbers.Count == 1)
                {
                    // The only selected lesson is highlighted again instead of being removed, so
                    // the selection never becomes empty.
                    EmbeddedGUIControl.SetLectionSelected(e.Lectionnumber, true);
                }
                else
                {
                    DataContainer.Instance.SelectedLectionnumbers.Remove(e.Lectionnumber);
                    EmbeddedGUIControl.SetLectionSelected(e.Lectionnumber, false);
                    EmbeddedGUIControl.SetSelectionOverview(DataContainer.Instance.SelectedLectionnumbers.ToArray());

                    SetSequenzInformationInMenubar();
                }
            }
        }

        /// <summary>
        /// Das Ereignis wird ausgelöst, wenn eine Lektion ausgewählt wird.
        /// </summary>
        private void PensumSelectionForm_FLLectionSelected(object sender, FLLectionSelectionEventArgs e)
        {
            // Selecting a lesson that is already selected does nothing.
            if (!DataContainer.Instance.SelectedLectionnumbers.Contains(e.Lectionnumber))
            {
                DataContainer.Instance.SelectedLectionnumbers.Add(e.Lectionnumber);
                DataContainer.Instance.SelectedLectionnumbers.Sort();
                EmbeddedGUIControl.SetLectionSelected(e.Lectionnumber, true);
                // A sixth lesson opens a modal dialog with all six numbers, and the lesson the
                // dialog returns is dropped and its highlight cleared, bringing the count back to
                // five.
                if (DataContainer.Instance.SelectedLectionnumbers.Count == 6)
                {
                    TooMuchSelectedLectionsForm oDeselectLectionForm = new TooMuchSelectedLectionsForm(DataContainer.Instance.SelectedLectionnumbers.ToArray());
                    oDeselectLectionForm.ShowDialog(this);

                    DataContainer.Instance.SelectedLectionnumbers.Remove(oDeselectLectionForm.LectionToDeselect);
                    EmbeddedGUIControl.SetLectionSelected(oDeselectLectionForm.LectionToDeselect, false);
                    oDeselectLectionForm.Dispose();
                }
                EmbeddedGUIControl.SetSelectionOverview(DataContainer.Instance.SelectedLectionnumbers.ToArray());

                SetSequenzInformationInMenubar();
            }
        }

        /// <summary>
        /// Das Ereignis wird ausgelöst, wenn der Circle geklickt wird.
        /// </summary>
        private void PensumSelectionForm_FLCircleClick(object sender, FLCircleClickEventArgs e)
        {
            // Finds the rank of the clicked lesson in the ascending selection. If the lesson is
            // not selected, position ends at Count.
            int position = 0;
            foreach (int i in DataContainer.Instance.SelectedLectionnumbers)
            {
                // Findet über den Index, an welcher Stelle der Numberclicked in der selektierten Lektionen-Auswahl steht
                if (i == e.NumberClicked)
                {
                    break;
                }
                position++;
            }

            // Positioniert das PS neu mit neuer Anzahl-Selectierter Lektionen (siehe DataContainer)
            if (position != 5)
            {
                // Moves the filmstrip so the clicked lesson keeps its rank: with 3, 4 and 7
                // selected, clicking 7 gives position 2 and top lesson 5. With five selected,
                // position 5 means the lesson is not selected, and then nothing moves.
                EmbeddedGUIControl.MovePensumSelektionTo(e.NumberClicked - position);
            }
        }
        #endregion

        #region property private field m_bPicturesLoaded
        /// <summary>
        /// Set by LoadLectionImages once the movie has accepted the pictures.
        /// </summary>
        private bool m_bPicturesLoaded;
        #endregion  property private field m_bPicturesLoaded

        public override string getHelpPage()
        {
            return "93";
        }
    }
}
