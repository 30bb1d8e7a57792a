/*
 * Hosts the Flash movie for the quiz itself and connects it to the application in both directions.
 * FlashCall turns the actions navForward, checkanswer, help and skip into four events; only the
 * answer check carries data, the learner's parameters as an array, while help and skip send empty
 * EventArgs. DisplayWord, DisplayAnswer, ShowHelp and EnableHelp send the word to ask, the correct
 * answer and the help button state to the movie. Nothing here keeps state between calls; the order
 * of rounds is left to whoever handles the events.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Memobox
{
    /// <summary>
    /// Flash-/Actionscript-Kontrolle für die Memobox
    /// </summary>
    public class MemoboxTestingControl : ContentControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Domain Logic: Event Handling

        #region Events: Actionscript -> C#

        public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);

        /// <summary>
        /// Actionscript hat den "Weiter"-Button geklickt
        /// </summary>
        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;

        public delegate void FLCheckAnswerClickEventHandler(object sender, FLCheckAnswerEventArgs e);

        /// <summary>
        /// Actionscript hat den "Antwort überprüfen"-Button geklickt
        /// </summary>
        public event FLCheckAnswerClickEventHandler FLCheckAnswerClick;

        public delegate void FLLessonShowHelpClickEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Actionscript hat den Hilfe-Button angeklickt
        /// </summary>
        public event FLLessonShowHelpClickEventHandler FLLessonShowHelpClick;

        public delegate void FLVocableSkipClickEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Actionscript möchte die aktuelle Vokabel überspringen
        /// </summary>
        public event FLVocableSkipClickEventHandler FLVocableSkipClick;

        #endregion Events: Actionscript -> C#

        #region Functions: Actionscript -> C#

        /// <summary>
        /// Behandelt Funktionsaufrufe von Actionscript
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            // Action names are compared exactly and case-sensitively, so checkanswer must arrive
            // in lower case while navForward keeps its capital F; unknown actions are dropped
            // silently.
            if (strAction == "navForward")
            {
                if (FLNavigateForwardClick != null)
                {
                    FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
                }
            }
            else if (strAction == "checkanswer")
            {
                if (FLCheckAnswerClick != null)
                {
                    // The parameter list is copied into an array, so it must not be null for this
                    // action; no area or class name is passed with it.
                    FLCheckAnswerClick(this, new FLCheckAnswerEventArgs(strParameterList.ToArray()));
                }
            }
            else if (strAction == "help")
            {
                if (FLLessonShowHelpClick != null)
                {
                    // Help and skip carry no data, so a fresh empty EventArgs is sent and the
                    // sender is the only thing a handler can use.
                    FLLessonShowHelpClick(this, new EventArgs());
                }
            }
            else if (strAction == "skip")
            {
                if (FLVocableSkipClick != null)
                {
                    FLVocableSkipClick(this, new EventArgs());
                }
            }
        } // Flash->C#

        #endregion //Functions: Actionscript -> C#

        #endregion //Domain Logic: Event Handling

        #region Public Functions

        public MemoboxTestingControl()
        {
            InitializeComponent();
            // The relative path is appended to FlashFilePath as it stands, with no separator added
            // here.
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Memobox//MemoboxTesting.swf";
        }

        #region Functions: C# -> Actionscript

        /// <summary>
        /// Sends all nine values as one call in this fixed order, four numbers then five strings;
        /// changing the order changes which value arrives in which slot. For the third of 20 words,
        /// shown for the second of four times, the numbers are 3, 20, 2 and 4. The example array
        /// goes as a single STRING parameter.
        /// </summary>
        public void DisplayWord(int iCurrentVocable, int iMaxVocable, int iCurrentCountOfThisVocable, int iMaxCountOfThisVocable, string strWord, string strFormsCave, string strBarbariCol1, string strBarbariCol2, string[] aExemplum)
        {
            SendComplexFlashCall("DisplayWord", new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iCurrentVocable),
                                                new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMaxVocable),
                                                new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iCurrentCountOfThisVocable),
                                                new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMaxCountOfThisVocable),
                                                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strWord),
                                                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strFormsCave),
                                                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strBarbariCol1),
                                                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strBarbariCol2),
                                                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, aExemplum)
            );
        }

        /// <summary>
        /// The right answer goes as a string and both flags as BOOLEAN values, in this order;
        /// ShowHelp, by contrast, sends its flag as a STRING parameter.
        /// </summary>
        public void DisplayAnswer(string strRightAnswer, bool bAnswerRight, bool bSoundsOn)
        {
            SendComplexFlashCall("DisplayAnswer", new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strRightAnswer),
                                                  new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bAnswerRight),
                                                  new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bSoundsOn)
            );
        }

        /// <summary>
        /// Blendet den Hilfebutton auf (true) / ab (false)
        /// </summary>
        public void ShowHelp(bool bShowHelp)
        {
            SendFlashCall("ShowHelp", new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bShowHelp));
        }

        /// <summary>
        /// Legt fest, ob die Hilfe ein- (true) oder ausgeschaltet (false) ist.
        /// 
        /// Ist die Hilfe eingeschaltet, wird reagiert, wenn der Button geklickt wird.
        /// Ist die Hilfe ausgeschaltet, findet keine Reaktion statt.
        /// </summary>
        public void EnableHelp(bool bEnable)
        {
            // Unlike ShowHelp, which shows or hides the button through SendFlashCall, this goes
            // through SendComplexFlashCall with a BOOLEAN parameter.
            SendComplexFlashCall("EnableHelp", new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bEnable));
        }

        #endregion //Functions: C# -> Actionscript

        #endregion //Public Functions

        /// <summary>
        /// Components are disposed only when called with disposing true; the base dispose always
        /// runs.
        /// </summary>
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
