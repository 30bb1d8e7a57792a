/*
 * Connects the DoubleSliderSetting Flash screen, loaded from Arena\DoubleSliderSetting.swf, where
 * the learner sets lesson time and word count with two sliders. Incoming calls pass through
 * FlashCall. It maps a lesson start and a back click to click events, and each slider change to
 * its own update event that carries the raw string values from Flash in FLUpdateEventArgs.
 * Outgoing, InitSliderPage sends the slider ranges, defaults and lesson labels in one call.
 * SetTotalLessonTime later replaces only the displayed total time, for example after a handler has
 * reacted to a slider update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI;
using System.Collections.Generic;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Arena
{
    /// <summary>
    /// Interaktionslogik für Seiten, die die Flash-REssource DoubleSliderSetting.swf nutzen.
    /// </summary>
    public class DoubleSliderSettingControl : Priderex.MemoduxPlus.GUI.Flash.ContentControl
    {
        #region member_variables

        /// <summary>
        /// Benötigter Container für das Komponentenverzeichnis
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region delegates

        /// <summary>
        /// Definition der Argumente für das NavigateForward-Click-Event.
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Parameter des Eventaufrufs</param>
        public delegate void FLStartLessonParameterisedClickEventHandler(object sender, FLParameterisedClickEventArgs e);

        /// <summary>
        /// Definition der Parameter für Back-Click-Event.
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Parameter des Eventaufrufs</param>
        public delegate void FLNavigateBackClickEventHandler(object sender, EventArgs e);


        /// <summary>
        /// Definition der Argumente für das TimeSliderUpdate-Event.
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Parameter des Eventaufrufs</param>
        public delegate void FLTimeSliderUpdateEventHandler(object sender, FLUpdateEventArgs e);

        /// <summary>
        /// Definition der Argumente für das CountSliderUpdate-Event.
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Parameter des Eventaufrufs</param>
        public delegate void FLCountSliderUpdateEventHandler(object sender, FLUpdateEventArgs e);

        #endregion

        #region events

        /// <summary>
        /// Click auf einen der Flashknöpfe mit einer Parameterliste im Gegensatz zum Standard-Click-Event.
        /// </summary>
        public event FLStartLessonParameterisedClickEventHandler FLStartLessonParameterisedClick;

        /// <summary>
        /// Klick auf Knopf zurück zur letzten Seite
        /// </summary>
        public event FLNavigateBackClickEventHandler FLNavigateBackClick;


        /// <summary>
        /// Update des Lesson Zeitslider
        /// </summary>
        public event FLTimeSliderUpdateEventHandler FLTimeSliderUpdate;


        /// <summary>
        /// Update des Lesson Wortzahl-Slider
        /// </summary>
        public event FLCountSliderUpdateEventHandler FLCountSliderUpdate;


        #endregion
        #region handlers


        /// <summary>
        /// Routes a Flash call by its action name; the area and class names are used only for the
        /// lesson-start event.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            // The action names are matched exactly, with case.
            switch (strAction)
            {
                // Mouse movement is reported by Flash but deliberately not turned into an event;
                // it is listed only so that it is handled the same way as unknown actions.
                case "MouseMove":
                    break;

                // Here the action is called "startLesson". The event raised is the same as on
                // SelectInflectTimeControl, which uses a different action name for it.
                case "startLesson":
                    // strParameterList must not be null, because ToArray is called on it.
                    OnFLStartLessonParameterisedClick(new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList.ToArray()));
                    break;

                // Back navigation carries no data.
                case "navBack":
                    OnFLNavigateBackClick(new EventArgs());
                    break;

                // The time slider's values are passed on as strings, without area or class.
                // Handlers must parse them themselves.
                case "TimeSliderUpdate":
                    OnFLTimeSliderUpdate(new FLUpdateEventArgs(strParameterList.ToArray()));
                    break;

                // The word-count slider is handled the same way but through a separate event, so
                // the two sliders can be told apart without looking at the values.
                case "CountSliderUpdate":
                    OnFLCountSliderUpdate(new FLUpdateEventArgs(strParameterList.ToArray()));
                    break;
                // Any other action is ignored without an error.
                default:
                    break;
            }
        }


        /// <summary>
        /// Klick auf ParameterisedStart-Lesson Button 
        /// </summary>
        protected virtual void OnFLStartLessonParameterisedClick(FLParameterisedClickEventArgs e)
        {
            // The delegate is null when no handler is attached, so it is invoked only after this
            // test.
            if (FLStartLessonParameterisedClick != null)
            {
                FLStartLessonParameterisedClick(this, e);
            }
        }

        /// <summary>
        /// Klick auf Zurück-Btn 
        /// </summary>
        protected virtual void OnFLNavigateBackClick(EventArgs e)
        {
            // The same guard: a back click with no subscriber is dropped.
            if (FLNavigateBackClick != null)
            {
                FLNavigateBackClick(this, e);
            }
        }


        /// <summary>
        /// Updateevent aufrufen der Time
        /// </summary>
        protected virtual void OnFLTimeSliderUpdate(FLUpdateEventArgs e)
        {
            // Raises the time update only when someone is subscribed; otherwise the slider value
            // is discarded.
            if (FLTimeSliderUpdate != null)
            {
                FLTimeSliderUpdate(this, e);
            }
        }

        /// <summary>
        /// Updateevent aufrufen der Wortzahl
        /// </summary>
        protected virtual void OnFLCountSliderUpdate(FLUpdateEventArgs e)
        {
            // Raises the word-count update only when someone is subscribed; otherwise the value is
            // discarded.
            if (FLCountSliderUpdate != null)
            {
                FLCountSliderUpdate(this, e);
            }
        }


        # endregion



        /// <summary>
        /// The designer container is released only when disposing is true; the base implementation
        /// is always called afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Componentdesigner-generated code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
        #endregion
        /// <summary>
        /// Konstruktor des DoubleSliderSettingControl. Initialisiert die Komponenten und setzt die notwendigen Pfade.
        /// </summary>
        public DoubleSliderSettingControl()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
            //Flashpfad
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Arena\\DoubleSliderSetting.swf";   
        }


        # region neue Funktionen, 20.02.2009

        /// <summary>
        /// Initialisiert die Sliderseite mit Zeit- und Wortzahlbereichen sowie den Lektionsangaben.
        /// </summary>
        public void InitSliderPage(int iMinTime, int iMaxTime, int iDefualtTime,
            int iMinCount, int iMaxCount, int iDefaultCount, 
            string strTotalLessonTime, string strLessonTitle, string strTargetForm, bool bVocables)
        {
            // The method name sent to Flash for setting up the slider page.
            string actionMethodFlash = "InitSliderPage";

            // Ten positional values are sent in signature order. First come the time range and
            // default, then the count range and default, then three labels as strings and finally
            // the vocable flag. For example, times 1, 10, 5 and counts 5, 50, 20 go out as
            // 1,10,5,5,50,20.
            CSharp2FlashParam[] a_param = new CSharp2FlashParam[]
            {
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER,  iMinTime),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER,  iMaxTime),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER,  iDefualtTime),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER,  iMinCount),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER,  iMaxCount),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER,  iDefaultCount),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING, strTotalLessonTime),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING, strLessonTitle),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING, strTargetForm),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN, bVocables)
            };

            //  als XML versenden
            SendComplexFlashCall(actionMethodFlash, a_param);
        }


        /// <summary>
        /// Fügt die gesamte Lesson-Zeit in die Sliderpage ein.
        /// </summary>
        public void SetTotalLessonTime(string strTotalLessonTime)
        {
            // Sends only the total time text, so the rest of the page set up by InitSliderPage
            // stays unchanged.
            string actionMethodFlash = "SetTotalLessonTime";


            // The total time is sent as a single STRING parameter, already formatted by the
            // caller.
            CSharp2FlashParam[] a_param = new CSharp2FlashParam[]
            {
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING,  strTotalLessonTime)
            };

            //  als XML versenden
            SendComplexFlashCall(actionMethodFlash, a_param);
        }
        #endregion

    }
}
