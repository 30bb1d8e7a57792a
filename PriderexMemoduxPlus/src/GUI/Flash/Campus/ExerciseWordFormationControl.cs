/*
 * Hosts the word-formation exercise movie and connects it to the program in both directions. The
 * constructor points the inherited Flash player at the exercise movie. FlashCall then maps each
 * action string the movie sends to one of five events. The Display, Fill, Set and Activate methods
 * push texts, counters and flags back to the movie as named function calls. An event is raised
 * only when someone has subscribed, so the host must attach its handlers before the movie reports
 * clicks.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Flash;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Campus
{
    public class ExerciseWordFormationControl : ContentControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates a new ExerciseWordFormationControl object.
        /// </summary>
        public ExerciseWordFormationControl()
        {
            // InitializeComponent runs first so the container exists. The movie path is then built
            // from the base FlashFilePath plus the campus subfolder.
            InitializeComponent();
            //Exercise variable
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "campus//ExerciseWordFormation.swf";
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not from the finalizer.
            // The base call always runs afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        /// <summary>
        /// Interpretes a call from the Flash container.
        /// </summary>
        /// <param name="strAreaName"></param>
        /// <param name="strClassName"></param>
        /// <param name="strAction"></param>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            // Action names are compared case-sensitively in this order, so at most one branch
            // fires per call. An unknown action, or one with no subscriber, is ignored. The
            // forward action expects at least one parameter and passes only the first, with empty
            // area and class names.
            if (strAction == "forward" && FLLessonNextClick != null)
            {
                FLLessonNextClick(this, new FLParameterisedClickEventArgs("", "", new string[] { strParameterList[0] }));
            }
            else if (strAction == "end" && FLLessonEndClick != null)
            {
                // Unlike the other branches, lesson end forwards the area and class names the
                // movie sent and carries no parameters.
                FLLessonEndClick(this, new FLLessonEndClickEventArgs(strAreaName, strClassName));
            }
            else if (strAction == "checkanswer" && FLCheckAnswer != null)
            {
                // Every parameter is passed through in the order the movie sent it, so the handler
                // decides how many answers to read.
                FLCheckAnswer(this, new FLCheckAnswerEventArgs(strParameterList.ToArray()));
            }
            else if (strAction == "showhelp" && FLShowHelp != null)
            {
                // The movie must send at least one parameter, and only the first one reaches the
                // help handler.
                FLShowHelp(this, new FLShowHelpEventArgs(strParameterList.ToArray()[0]));
            }
            else if (strAction == "OpenDictionary" && FLOpenDictionaryClick != null)
            {
                // The dictionary request reuses the parameterised click arguments and carries only
                // the first parameter.
                FLOpenDictionaryClick(this, new FLParameterisedClickEventArgs("", "", new string[] { strParameterList[0] }));
            }
        }

        /// <summary>
        /// User made a choice
        /// </summary>
        public void ActivateForwardButton(bool bChoice, bool bSoundsOn)
        {
            // Both flags go as typed booleans through SendComplexFlashCall, in the order choice
            // then sound.
            CSharp2FlashParam[] Params = new CSharp2FlashParam[2];
            Params[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bChoice);
            Params[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bSoundsOn);

            SendComplexFlashCall("ActivateForwardButton",
                Params);
        }

        /// <summary>
        /// Change translation
        /// </summary>
        /// <param name="bStatus"></param>
        public void SetTranslationStatus(bool bStatus, bool bSoundsOn)
        {
            // Uses the same two-boolean shape as ActivateForwardButton: translation status first,
            // sound flag second.
            CSharp2FlashParam[] Params = new CSharp2FlashParam[2];
            Params[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bStatus);
            Params[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bSoundsOn);

            SendComplexFlashCall("SetTranslationStatus",
                Params);
        }

        /// <summary>
        /// Fills the subject/situation description.
        /// </summary>
        /// <param name="strSubject1"></param>
        public void FillSubject(string strSubject1)
        {
            SendFlashCall("FillSubject",
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strSubject1));
        }

        /// <summary>
        /// Fills the lesson text.
        /// </summary>
        /// <param name="strLessonText"></param>
        public void FillLessonText(string strLessonText)
        {
            SendFlashCall("FillLessonText",
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strLessonText));
        }

        public void DisplayVocNumber(int iVocNumber, int iTotalNumber)
        {
            // Counters are sent as strings, with the current position before the total; for
            // example, 3 and 20 become "3" and "20".
            SendFlashCall("DisplayVocNumber",
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, iVocNumber.ToString()),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, iTotalNumber.ToString()));
        }

        public void DisplayNewWord(string strPart1Header, string strPart2Header, string strPart1, string strPart2, string strSolution, bool bDisplaySolution, bool bSoundsOn)
        {
            string strDisplaySolution;
            // The solution flag is sent as lowercase "true" or "false". bSoundsOn below goes
            // through Boolean.ToString and arrives as "True" or "False".
            if (bDisplaySolution) strDisplaySolution = "true"; else strDisplaySolution = "false";

            // All seven values travel as strings in a fixed order: the two headers, the two word
            // parts, the solution, then the two flags. Reordering them changes which text lands in
            // which field of the movie.
            SendFlashCall("DisplayNewWord",
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strPart1Header),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strPart2Header),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strPart1),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strPart2),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strSolution),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strDisplaySolution),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bSoundsOn.ToString()));
        }

        #region Member

        /// <summary>
        /// Occurs when the user clicks the Next button
        /// </summary>
        public event FLLessonNextClickEventHandler FLLessonNextClick;
        /// <summary>
        /// Occurs when the user completes a lesson.
        /// </summary>
        public event FLLessonEndClickEventHandler FLLessonEndClick;


        /// <summary>
        /// Occurs when the user clicks in the Checkanswer button
        /// </summary>
        public event FLCheckAnswerEventHandler FLCheckAnswer;
        /// <summary>
        /// Occurs when the help should be displayed.
        /// </summary>
        public event FLShowHelpEventHandler FLShowHelp;
        /// <summary>
        /// Occurs when the user clicks OpenDictionary.
        /// </summary>
        public event FLOpenDictionaryClickEventHandler FLOpenDictionaryClick;


        /// <summary>
        /// These are the delegate types for the events above; the next and dictionary clicks share
        /// the parameterised click arguments.
        /// </summary>
        public delegate void FLLessonNextClickEventHandler(object sender, FLParameterisedClickEventArgs e);
        public delegate void FLLessonEndClickEventHandler(object sender, FLLessonEndClickEventArgs e);


        public delegate void FLCheckAnswerEventHandler(object sender, FLCheckAnswerEventArgs e);
        public delegate void FLShowHelpEventHandler(object sender, FLShowHelpEventArgs e);
        public delegate void FLOpenDictionaryClickEventHandler(object sender, FLParameterisedClickEventArgs e);
        #endregion
    }
}
