/*
 * Shows one campus lesson from the session. For an info or picture lesson, GetBackgroundImage
 * offers its single file on a button or opens it at once. For an exercise lesson, it switches the
 * main frame to the editing filter and bars and creates buttons for the text, audio and dialog
 * exercises that exist. A button click arrives as a number, which the handler maps back to an
 * exercise by counting which exercises are present. ShowAutomaticContent opens an exercise without
 * a click when the counts add up to one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Flash.Campus;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.GUI;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.BL.Campus
{
    /// <summary>
    /// Das Form für die Lektionsauswahl
    /// </summary>
    public class CampusLessonForm : ContentForm
    {
        #region constructor, destructor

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CampusLessonForm";
        }

        #endregion

        #region Konstruktor/Destruktor

        public CampusLessonForm()
            : base(new CampusLessonControl())
        {
            InitializeComponent();

            MainFrame.Instance.EnableControlsAll(true);
            (EmbeddedGUIControl as CampusLessonControl).FLNavigateRelatedSiteParameterisedClick += new CampusLessonControl.FLNavigateRelatedSiteParameterisedClickEventHandler(CampusLessonForm_FLNavigateRelatedSiteParameterisedClick);
        }
        #endregion

        #region implementation of base class ContentControl

        /// <summary>
        /// Führt die Erzeugung der Flash-Elemente durch, die für den Aufruf der Lektion nötig sind.
        /// </summary>
        public override void GetBackgroundImage()
        {
            //BackgroundFilename setzen
            BackgroundFileName = "Campus";

            // Layout stays suspended until the ResumeLayout call at the end of the method, while
            // buttons are created.
            this.SuspendLayout();
            ShowProgressbar(true);

            //1) InfoMappe oder PictureMappe case
            if ((GetSelectedLessonFromSession().getLessontype().Equals(LessontypeConstants.INFOMAPPE_C)) || (GetSelectedLessonFromSession().getLessontype().Equals(LessontypeConstants.PICTUREMAPPE_C)))
            {
                // If the movie shows button 1, the file title goes into its balloon, passed with
                // the value 120; otherwise the file is shown right away.
                if ((EmbeddedGUIControl as CampusLessonControl).ShowButton(1))
                {
                    (EmbeddedGUIControl as CampusLessonControl).SetBalloonForButton(1, GetSelectedLessonFromSession().getFiletitle(), 120);
                }
                else
                {
                    ShowContent(GetSelectedLessonFromSession().getFilename());
                }
            }
            //2) Übung case
            else
            {
                //a) MainForm in den Campusmodus schalten

                //Sets the mredit Filter2
                MainFrame.Instance.MredStoryDlgFilter = 2;

                //Die MREDIT-Toolbar anzeigen
                MainFrame.ShowMredBars(true);

                //b) Dynamische Buttons erzeugen
                int exstart = 0, exende = 0;
                // exstart counts the text exercise (0 or 1) and exende counts all exercises
                // present. The text exercise always takes button 1.
                if (GetSelectedLessonFromSession().getTextExercise() != null)
                {
                    exstart++;
                    exende++;
                    if ((EmbeddedGUIControl as CampusLessonControl).ShowButton(1))
                    {
                        (EmbeddedGUIControl as CampusLessonControl).SetBalloonForButton(1, GetSelectedLessonFromSession().getTextExercise().getFiletitle());
                    }
                }
                if (GetSelectedLessonFromSession().getAudioExercise() != null)
                {
                    exende++;
                    // Audio uses button exstart + 1, which is 1 without a text exercise and 2
                    // with one; dialog uses the next button after all preceding exercises.
                    if ((EmbeddedGUIControl as CampusLessonControl).ShowButton(exstart + 1))
                    {
                        (EmbeddedGUIControl as CampusLessonControl).SetBalloonForButton(exstart + 1, GetSelectedLessonFromSession().getAudioExercise().getFiletitle());
                    }
                }
                if (GetSelectedLessonFromSession().getDialogExercise() != null)
                {
                    exende++;
                    if ((EmbeddedGUIControl as CampusLessonControl).ShowButton(exende))
                    {
                        (EmbeddedGUIControl as CampusLessonControl).SetBalloonForButton(exende, GetSelectedLessonFromSession().getDialogExercise().getFiletitle());
                    }
                }

                //c) Auswahl treffen
                if (exstart + exende == 1) //es ist eine automatische Übung vorhanden
                {
                    // The sum is 1 only for a lesson with no text exercise and one audio or dialog
                    // exercise. Text alone gives 2 and text plus audio gives 3, so those lessons
                    // wait for a click.
                    this.ShowAutomaticContent();
                }
            }

            // Runs for both lesson kinds and reads the vocable exercise's title for the balloon.
            if ((EmbeddedGUIControl as CampusLessonControl).ShowButton(4))
            {
                if (GetSelectedLessonFromSession().getVocableExercise() != null)
                    (EmbeddedGUIControl as CampusLessonControl).SetBalloonForButton(4, GetSelectedLessonFromSession().getVocableExercise().getFiletitle());
            }
            this.ResumeLayout();
        }
        #endregion

        #region private Methoden

        /// <summary>
        /// Lowers the button number once for a present text exercise and once for a present audio
        /// exercise, then compares it with the remaining count. Example with all three: 1 becomes 0
        /// and opens the audio, while 3 becomes 2, then 1, and matches exstart + exende = 0 + 1 for
        /// the dialog. The number is rewritten in place in e.Parameter, so later handlers of the
        /// event see the lowered value.
        /// </summary>
        private void CampusLessonForm_FLNavigateRelatedSiteParameterisedClick(object sender, FLParameterisedClickEventArgs e)
        {
            int exstart = 0, exende = 0;
            //a) eventuell Text
            if (GetSelectedLessonFromSession().getTextExercise() != null) exstart++;
            // 0 always opens the text exercise.
            if (e.Parameter[0].Equals("0"))
            {
                //Quellcode exercise
                ShowQuellCode((string)GetSelectedLessonFromSession().getTextExercise().getFilename());
            }
            else
                if (exstart == 1) //ohne Text sind die Nummern um 1 erhöht
                {
                    exstart = 0;
                    //Nummerierung um 1 verringern
                    e.Parameter[0] = (int.Parse(e.Parameter[0]) - 1).ToString();
                }

            //b) eventuell Audio
            if (GetSelectedLessonFromSession().getAudioExercise() != null) exende++;
            if (e.Parameter[0].Equals(exstart.ToString()) && exende == 1)
            {
                //Audio exercise
                ShowAudio(GetSelectedLessonFromSession().getAudioExercise().getFilename());
            }
            else
                if (exende == 1) //ohne Audio sind die Nummern um 1 erhöht
                {
                    exende = 0;
                    //Nummerierung um 1 verringern
                    e.Parameter[0] = (int.Parse(e.Parameter[0]) - 1).ToString();
                }

            if (GetSelectedLessonFromSession().getDialogExercise() != null) exende++;

            //c) Dialog
            if (e.Parameter[0].Equals((exstart + exende).ToString()))
            {
                //Dialog exercise
                ShowDialog(GetSelectedLessonFromSession().getDialogExercise().getFilename());
            }
        }

        /// <summary>
        /// Prüft, ob eine Datei automatisch angezeigt werden kann.
        /// </summary>
        private void ShowAutomaticContent()
        {
            // Opens the first exercise present, in the order text, audio, dialog.
            if (GetSelectedLessonFromSession().getTextExercise() != null)
            {
                ShowQuellCode((string)GetSelectedLessonFromSession().getTextExercise().getFilename());
                return;
            }
            if (GetSelectedLessonFromSession().getAudioExercise() != null)
            {
                ShowAudio(GetSelectedLessonFromSession().getAudioExercise().getFilename());
                return;
            }
            if (GetSelectedLessonFromSession().getDialogExercise() != null)
            {
                ShowDialog(GetSelectedLessonFromSession().getDialogExercise().getFilename());
                return;
            }

        }
        #endregion
    }
}
