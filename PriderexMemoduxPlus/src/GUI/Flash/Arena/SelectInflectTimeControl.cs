/*
 * Connects the SelectInflectTime Flash screen, loaded from Arena\SelectInflectTime.swf, with the
 * application. Incoming Flash calls pass through FlashCall, which turns two action names into a
 * lesson-start event and a back-navigation event, each raised through a protected virtual On
 * method. The one outgoing call, SetLessonParams, packs a lesson string and four word-class
 * switches into typed parameters and sends them through the base control's SendComplexFlashCall.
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
    /// Interaktionslogik für Seiten, die die Flash-REssource SelectInflectTime.swf nutzen.
    /// </summary>
    public class SelectInflectTimeControl : Priderex.MemoduxPlus.GUI.Flash.ContentControl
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


        #endregion
        #region handlers

        /// <summary>
        /// Routing- und Weiterleitungsgerüst für die von der Flash-Ressource aufgerufenen 
        /// FlashCalls (Events) für Lektionsstart und Zurücknavigation.
        /// </summary>  
        /// <param name="strAreaName">Bereichsname der aufgerufenen Fläschcalls</param>  
        /// <param name="strClassName">Klassenname der aufgerufenen Fläschcalls</param>  
        /// <param name="strAction">Weiterzuleitende Aktion bzw. auszulösender Event</param>  
        /// <param name="strParameterList">Liste der zu übergebenden Parameter, die von Flash in einem ":" 
        /// getrennten String übergeben werden</param>   
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            // The action is compared exactly and case-sensitively; any other name, including ones
            // another screen sends, is ignored.
            switch (strAction)
            {
                // The Flash action "navForwardParam" is turned into the lesson-start event, not
                // into a plain forward navigation.
                case "navForwardParam":
                    // Unlike a bare click, area, class and the full parameter list are all handed
                    // on, so handlers can see which settings started the lesson. strParameterList
                    // must not be null, because ToArray is called on it.
                    OnFLStartLessonParameterisedClick(new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList.ToArray()));
                    break;

                // Going back needs no data, so only an empty EventArgs is raised.
                case "navBack":
                    OnFLNavigateBackClick(new EventArgs());
                    break;

                // Unrecognised actions do nothing.
                default:
                    break;
            }
        }


        /// <summary>
        /// Klick auf ParameterisedStart-Lesson Button 
        /// </summary>
        protected virtual void OnFLStartLessonParameterisedClick(FLParameterisedClickEventArgs e)
        {
            // The null test skips raising when no handler is attached, which would otherwise
            // throw.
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


        # endregion



        /// <summary>
        /// The designer container is disposed only on explicit disposal; the base Dispose always
        /// runs afterwards.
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
        /// Konstruktor des SelectInflectTimeControl. Initialisiert die Komponenten und setzt die notwendigen Pfade.
        /// </summary>
        public SelectInflectTimeControl()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
  
            InitializeComponent();

            //Flashpfad
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Arena\\SelectInflectTime.swf";   
        }


        # region neue Funktionen, 20.02.2009

        /// <summary>
        /// Übergibt Lektion und ausgewählte Wortarten an die Flash-Ressource.
        /// </summary>
        public void SetLessonParams(string strLesson, bool bAdjectiv, bool bPronomen, bool bSubstantiv, bool bVerb)
        {
            // The method name sent to Flash; renaming it addresses a different Flash function.
            string actionMethodFlash = "SetLessonParams";

            // The parameters go in a fixed order: the lesson as a string, then the four word-class
            // flags in the order adjective, pronoun, noun, verb. For example, (\"3\", true, false,
            // true, false) enables adjectives and nouns only.
            CSharp2FlashParam[] a_param = new CSharp2FlashParam[]
            {
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING,  strLesson),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN, bAdjectiv),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN, bPronomen),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN, bSubstantiv),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN, bVerb)
            };

            //  als XML versenden
            SendComplexFlashCall(actionMethodFlash, a_param);
        }

        #endregion

    }
}
