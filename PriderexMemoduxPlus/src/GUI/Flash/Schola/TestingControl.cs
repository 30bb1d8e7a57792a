/*
 * Runs the Flash quiz panel that shows one vocable at a time and reports the pupil's buttons back
 * to the program. Calls from the movie come into FlashCall, which matches the action name and
 * raises one typed event: move forward, check answer, show help or skip. The program answers by
 * calling the command methods. DisplayWord starts a new word and resets the panel, DisplayAnswer
 * shows the result of a check, and ShowHelp and EnableHelp control the help display. Each command
 * packs its values into CSharp2FlashParam arrays in a fixed order and sends them to a named
 * function in the movie.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{
    /// <summary>
	/// Flash control for testing vocables.
	/// </summary>
	public class TestingControl : Priderex.MemoduxPlus.GUI.Flash.ContentControl
	{
        // Fields for storing the methods we call, when an event occured.
        /// <summary>
        /// Event, which occurs when navigate forward button is clicked.
        /// </summary>
        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;
        /// <summary>
        /// Event, which occurs, when checkanswer button is clicked.
        /// </summary>
        public event FLCheckAnswerClickEventHandler FLCheckAnswerClick;
        /// <summary>
        /// Event, which occurs, when help toggle button is clicked.
        /// </summary>
        public event FLLessonShowHelpClickEventHandler FLLessonShowHelpClick;
        /// <summary>
        /// Event, which occurs, when skip button is clicked.
        /// </summary>
        public event FLVocableSkipClickEventHandler FLVocableSkipClick;

        /// <summary>
        /// The only designer setup is the control's Text, which is set before the movie path is
        /// assigned in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = "Testing";
        }

        /// <summary>
        /// Constructs a TestingControl and sets FlashMovie.
        /// </summary>
        public TestingControl()
		{
			// Required designer method.
			InitializeComponent();
            // The quiz movie is loaded from a subfolder of FlashFilePath. The control does not
            // subscribe to any Flash or mouse events here.
            this.AXShockwaveFlash.FlashProperty_Movie = this.FlashFilePath + @"schola//Testing.swf";
		}

        /// <summary>
        /// Method which is calling, when a control in the xml-swf-combination is clicked.
        /// </summary>
        /// <param name="strAreaName"></param>
        /// <param name="strClassName"></param>
        /// <param name="strAction"></param>
        /// <param name="strParameterList"></param>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            // Only the first matching action with a subscriber is raised. An unknown action, or
            // one with no handler, is ignored without error.
            if (strAction == "navForward" && this.FLNavigateForwardClick != null)
            {
                // Moving forward passes on the area and class names from the movie instead of any
                // parameters.
                this.FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
            }
            else if (strAction == "checkanswer" && this.FLCheckAnswerClick != null)
            {
                // All parameters from the movie are copied into an array for the check-answer
                // handler. No count or format is checked here.
                this.FLCheckAnswerClick(this, new FLCheckAnswerEventArgs(strParameterList.ToArray()));
            }
            else if (strAction == "help" && this.FLLessonShowHelpClick != null)
            {
                this.FLLessonShowHelpClick(this, new EventArgs());
            }
            else if (strAction == "skip" && this.FLVocableSkipClick != null)
            {
                this.FLVocableSkipClick(this, new EventArgs());
            }
        }

        #region commands to send to Flash
        
        /// <summary>
        /// This function displays a word in the content-flow/area.
        /// 
        /// Displaying a new Word effects a graphic reset.
        /// All fields are reset and new data are defined.
        /// There are specific empty values, which hide parts of the content-flow. So when the word has no exemplum, there should be passed empty values in array "aExemplum"
        /// and the exemplum-textBlock-stuff disappeares.
        /// 
        /// </summary>
        /// <remarks>
        /// When passing empty string arrays, you'll have to use CSHarp2FlashParam.EmptyArray(). This function returns us a empty string array.
        /// When passing normal values, just pass it normally, it doesn't matter if its minimum length is given from code.
        /// </remarks>
        public void DisplayWord(int iCurrentVocable, int iMaxVocable, int iCurrentCountOfThisVocable, 
            int iMaxCountOfThisVocable, string strWord, string strFormsCave, string strBarbariCol1, string strBarbariCol2, string[] aExemplum)
        {
            // The movie reads these nine values by position, so their order must match its
            // DisplayWord function. The fourth count is followed by the word, then the forms text,
            // the two column texts and the example lines.
            string strFunctionName = "DisplayWord";
            CSharp2FlashParam[] aParams = new CSharp2FlashParam[] 
            { 
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iCurrentVocable),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMaxVocable),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iCurrentCountOfThisVocable),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMaxCountOfThisVocable),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strWord),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strFormsCave),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strBarbariCol1),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strBarbariCol2),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, aExemplum)
            };

            this.SendComplexFlashCall(strFunctionName, aParams);
        }

        /// <summary>
        /// This function displays an answer when user clicks checkanswer button.
        /// </summary>
        /// <param name="bAnswerRight">An boolean, which determinates, if given answer was right or wrong.</param>
        public void DisplayAnswer(string strRightAnswer, bool bAnswerRight, bool bSoundsOn)
        {
            // The correct answer text is sent together with two flags: whether the pupil's answer
            // was right and whether sound is on. The movie uses them to show the result.
            string strFunctionName = "DisplayAnswer";
            CSharp2FlashParam[] aParams = new CSharp2FlashParam[]
            {
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strRightAnswer),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bAnswerRight),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bSoundsOn)
            };
            this.SendComplexFlashCall(strFunctionName, aParams);
        }



        /// <summary>
        /// This function calls a toggle-answer-display in the flash movie. The answer which should be displayed is handeled internaly.
        /// </summary>
        /// <param name="bShowHelp">Is true, if answer should be displayed; false if not.</param>
        public void ShowHelp(bool bShowHelp)
        {
            // The movie keeps the answer text for itself, so only the show or hide flag is sent.
            string strFunctionName = "ShowHelp";
            CSharp2FlashParam[] oParams = new CSharp2FlashParam[] 
            { 
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bShowHelp)
            };
            this.SendFlashCall(strFunctionName, oParams);
        }

        /// <summary>
        /// This function activates and/or deactivates the help-button.
        /// </summary>
        /// <param name="bEnable">If set to true, help-button is activated; false for deactivating.</param>
        public void EnableHelp(bool bEnable)
        {
            // Turning the help button on or off only changes the movie. The control keeps no local
            // state, so FlashCall still raises help events whenever the movie sends them.
            string strFunctionName = "EnableHelp";
            CSharp2FlashParam[] aParams = new CSharp2FlashParam[] 
            { 
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bEnable)
            };
            this.SendComplexFlashCall(strFunctionName, aParams);
        }

        #endregion

        #region delegates

        /// <summary>
        /// These signatures type the four public events. Move-forward and check-answer carry data,
        /// while help and skip use plain EventArgs.
        /// </summary>
        public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
        public delegate void FLCheckAnswerClickEventHandler(object sender, FLCheckAnswerEventArgs e);
        public delegate void FLLessonShowHelpClickEventHandler(object sender, EventArgs e);
        public delegate void FLVocableSkipClickEventHandler(object sender, EventArgs e);

        #endregion
    }
}
