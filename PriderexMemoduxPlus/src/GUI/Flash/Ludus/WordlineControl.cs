/*
 * Connects the Wordline Flash screen and the application in both directions. Calls from Flash
 * arrive in FlashCall, which turns the action string into one of three events: character click,
 * solution check or forward navigation. Each event is raised through a protected virtual On method
 * that subclasses can override. In the other direction, every public method builds an array of
 * typed CSharp2FlashParam values and hands it, with a Flash method name, to the base control's
 * SendComplexFlashCall. The constructor points the base control's movie at ludus\Wordline.swf
 * under FlashFilePath, so all these calls go to that movie.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI;
using System.Collections.Generic;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.DB.HelperClasses;

namespace Priderex.MemoduxPlus.GUI.Flash.Ludus
{
    /// <summary>
    /// Interaktionslogik für Seiten, die die Flash-REssource Wordline.swf nutzen.
    /// </summary>
    public class WordlineControl : Priderex.MemoduxPlus.GUI.Flash.ContentControl
    {
        #region member_variables

        /// <summary>
        /// Benötigter Container für das Komponentenverzeichnis
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region delegates

        /// <summary>
        /// Definition der Argumente für das Click-Event with Parameterliste als String-Array.
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Parameter des Eventaufrufs</param>
        public delegate void FLCharacterClickEventHandler(object sender, FLParameterisedClickEventArgs e);

        /// <summary>
        /// Definition der Parameter für NavigateForward-Click-Event.
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Parameter des Eventaufrufs</param>
        public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);

        /// <summary>
        /// Definition der Parameter für check-Solution-Click-Event.
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Parameter des Eventaufrufs</param>
        public delegate void FLCheckSolutionClickEventHandler(object sender, EventArgs e);

        #endregion

        #region events

        /// <summary>
        /// Click auf einen der Flashknöpfe mit einer Parameterliste im Gegensatz zum Standard-Click-Event.
        /// </summary>
        public event FLCharacterClickEventHandler FLCharacterClick;

        /// <summary>
        /// Klick auf den "WeiterKnopf" in Flashcontrol, mit den Parametern strPageClassName 
        /// und strPageName der Seite von der navigiert werden soll. 
        /// </summary>
        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;

        /// <summary>
        /// Auslöser bei Klick auf einen Überprüfen-Button des Flash-Ressource.
        /// </summary>
        public event FLCheckSolutionClickEventHandler FLCheckSolutionClick;

        #endregion
        #region handlers

        /// <summary>
        /// Routing- und Weiterleitungsgerüst für die von der Flash-Ressource aufgerufenen 
        /// FlashCalls (Events) für Zeichenklick, Überprüfung und Weiternavigation.
        /// </summary>  
        /// <param name="strAreaName">Bereichsname der aufgerufenen Fläschcalls</param>  
        /// <param name="strClassName">Klassenname der aufgerufenen Fläschcalls</param>  
        /// <param name="strAction">Weiterzuleitende Aktion bzw. auszulösender Event</param>  
        /// <param name="strParameterList">Liste der zu übergebenden Parameter, die von Flash in einem ":" 
        /// getrennten String übergeben werden</param>   
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            // The action string is matched exactly, including case, so a name that differs only in
            // case falls through to the default branch and raises nothing.
            switch (strAction)
            {
                // All Flash parameters are passed on as a string array, so strParameterList must
                // not be null, because ToArray is called on it.
                case "characterClick":
                    // Area and class are passed as empty strings here, not the values Flash
                    // supplied; handlers get only the parameter array.
                    OnFLCharacterClick(new FLParameterisedClickEventArgs("", "", strParameterList.ToArray()));
                    break;

                // A check request carries no data, so a plain EventArgs is enough.
                case "check":
                    OnFLCheckSolutionClick(new EventArgs());
                    break;

                // Forward navigation reports only its origin, area and class name, and ignores the
                // parameter list.
                case "navForward":
                    OnFLNavigateForwardClick(new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
                    break;

                // Unknown actions are dropped silently; no event is raised and no error is
                // reported.
                default:
                    break;
            }
        }


        /// <summary>
        /// Klick auf Zeichen
        /// </summary>
        protected virtual void OnFLCharacterClick(FLParameterisedClickEventArgs e)
        {
            // Without subscribers the delegate is null and calling it would throw, so the click is
            // simply dropped.
            if (FLCharacterClick != null)
            {
                FLCharacterClick(this, e);
            }
        }


        /// <summary>
        /// Klick auf den in Flashcontrol integrierten "WeiterKnopf" bzw. "Schliessen"-Button.
        /// </summary>
        protected virtual void OnFLNavigateForwardClick(FLNavigateForwardClickEventArgs e)
        {
            // The same guard as for character clicks: with no handler attached, the navigation
            // request has no effect.
            if (FLNavigateForwardClick != null)
            {
                FLNavigateForwardClick(this, e);
            }
        }

        /// <summary>
        /// Benachrichtigt das GUI im Falle des Klicks des Überprüfen-Button über standardisierten EventAufruf.
        /// </summary>
        protected virtual void OnFLCheckSolutionClick(EventArgs e)
        {
            // The same guard: a check click with no subscriber does nothing.
            if (FLCheckSolutionClick != null)
            {
                FLCheckSolutionClick(this, e);
            }

        }

        /// <summary>
        /// The designer container is released only when disposing is true, and the base
        /// implementation is called in every case, so the base control's own cleanup always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) components.Dispose();
            base.Dispose(disposing);
        }
        # endregion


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
        /// Konstruktor des WordlineControl. Initialisiert die Komponenten und setzt die notwendigen Pfade.
        /// </summary>
        public WordlineControl()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
  
            InitializeComponent();

            //Flashpfad
            this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "ludus\\Wordline.swf";      
        }


        # region neue Funktionen, 20.02.2009

        /// <summary>
        /// Übergibt Gesamtzeit und verbleibende Zeit an die Flash-Ressource.
        /// </summary>
        public void SetRemainingTime(int iTotalTime, int iRemainingTime)
        {
            // The string is sent as the method name of the call, so changing it changes which
            // Flash function is addressed.
            string actionMethodFlash = "SetRemainingTime";

            // The order is total time first, then remaining time. For example,
            // SetRemainingTime(60, 45) sends 60 and then 45, and swapping the arguments would swap
            // what the two values mean when they arrive.
            CSharp2FlashParam[] a_param = new CSharp2FlashParam[]
            {
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER,  iTotalTime),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER,  iRemainingTime)
            };

            //  als XML versenden
            SendComplexFlashCall(actionMethodFlash, a_param);
        }


        /// <summary>
        ///  Initialisierung der Lektion mit den gemischten Wortbausteinen und dem zu lösenden Wortes in jeweils als XML formatiertem String
        /// </summary>
        public void InitLesson(string[] aCharacters)
        {
            // This names the lesson initialisation call on the Flash side, which receives the
            // mixed word parts.
            string actionMethodFlash = "InitLesson";

            // The whole character array goes out as a single STRING parameter, not as one
            // parameter per element.
            CSharp2FlashParam[] a_param = new CSharp2FlashParam[]
            {
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING, aCharacters)
            };

            //  als XML versenden
            SendComplexFlashCall(actionMethodFlash, a_param);
        }

        /// <summary>
        /// Pushes a whole set of character states to the Wordline screen in a single call.
        /// </summary>
        public void SetUserControledStates(string[] aStates)
        {
            string actionMethodFlash = "SetUserControledStates";

            // The state array travels as one parameter with type NUMBER.
            CSharp2FlashParam[] a_param = new CSharp2FlashParam[]
            {
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER, aStates)
            };

            //  als XML versenden
            SendComplexFlashCall(actionMethodFlash, a_param);
        }

        /// <summary>
        /// Updates a single character, chosen by iCharacterID, together with its display flags.
        /// </summary>
        public void SetCharacterState(int iCharacterID, int iState, bool bShowAsResult, bool bSoundsOn)
        {
            string actionMethodFlash = "SetCharacterState";

            // There are four positional values: the id and the state as numbers, then the result
            // flag and the sound switch as booleans. Reordering them here changes their meaning
            // when they arrive.
            CSharp2FlashParam[] a_param = new CSharp2FlashParam[]
            {
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER, iCharacterID),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER,  iState),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN, bShowAsResult),
                new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN, bSoundsOn)
            };

            //  als XML versenden
            SendComplexFlashCall(actionMethodFlash, a_param);
        }

        /// <summary>
        /// Tells the Wordline screen that there are no words to show; no data is needed.
        /// </summary>
        public void ShowNoWordsError()
        {
            string actionMethodFlash = "ShowNoWordsError";

            // The parameter array is empty, so the call carries only its method name.
            CSharp2FlashParam[] a_param = new CSharp2FlashParam[]
            {
            };

            //  als XML versenden
            SendComplexFlashCall(actionMethodFlash, a_param);
        }

        #endregion

    }
}
