/*
 * Drives the four-choice translation exercise movie in both directions. The C# side pushes a page
 * of words, translations and suggestions into the movie, then pushes the right/wrong marking and
 * forward-button state. The movie reports forward, end, answer checks and help requests back
 * through FlashCall, which raises the matching event. Each outgoing method sends an ActionScript
 * function name with a positional parameter array, so the order of the array must match what the
 * movie expects.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Campus {
    public class ExerciseFourControl : ContentControl {
        #region Events
        public delegate void FLLessonNextClickEventHandler(object sender, FLParameterisedClickEventArgs e);  // delegate
        public event FLLessonNextClickEventHandler FLLessonNextClick;

        public delegate void FLLessonEndClickEventHandler(object sender, FLLessonEndClickEventArgs e);  // delegate
        public event FLLessonEndClickEventHandler FLLessonEndClick;

        public delegate void FLCheckAnswerEventHandler(object sender, FLCheckAnswerEventArgs e);  // delegate 
        public event FLCheckAnswerEventHandler  FLCheckAnswer;

        public delegate void FLShowHelpEventHandler(object sender, FLShowHelpEventArgs e);  // delegate 
        public event FLShowHelpEventHandler FLShowHelp;
        #endregion

        private void InitializeComponent() {
            //  
            //  ExerciseFourControl
            //  
            this.Text = "ExerciseFour";
        }

        public ExerciseFourControl() {
            InitializeComponent();

            //  specify the path of the initial movie:
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"campus//ExerciseFour.swf";
        }


        /// <summary>
        /// Maps the action string to at most one event. "forward" passes only the first parameter
        /// and empties the area and class names. "checkanswer" forwards every parameter as an
        /// array. "showhelp" passes only the first parameter. Unmatched actions, or actions without
        /// subscribers, do nothing. "forward" and "showhelp" need at least one parameter.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList) {
            if (strAction == "forward" && FLLessonNextClick != null) {
                this.FLLessonNextClick(this, new FLParameterisedClickEventArgs("", "", strParameterList[0]));
            } else if (strAction == "end" && FLLessonEndClick != null) {
                this.FLLessonEndClick(this, new FLLessonEndClickEventArgs(strAreaName, strClassName));
            } else if (strAction == "checkanswer" && FLCheckAnswer != null) {
                this.FLCheckAnswer(this, new FLCheckAnswerEventArgs(strParameterList.ToArray()));
            } else if (strAction == "showhelp" && FLShowHelp != null) {
                this.FLShowHelp(this, new FLShowHelpEventArgs(strParameterList.ToArray()[0] ));
            } 
        }

        // ActionScript calls
        /// <summary>
        /// Initialize the current Exercise four with the question "Which of these translations
        /// belongs to the top word?" inlcuding four translation proposals
        /// </summary>
        /// <param name="bIsMouseMode"></param>
        /// <param name="strWord1"></param>
        /// <param name="strTranslation1"></param>
        /// <param name="strWord2"></param>
        /// <param name="strTranslation2"></param>
        /// <param name="strWord3"></param>
        /// <param name="strTranslation3"></param>
        /// <param name="strWord4"></param>
        /// <param name="strTranslation4"></param>
        /// <param name="strTitle"></param>
        /// <param name="strSubject"></param>
        public void DisplayWordAndTranslation(bool bIsMouseMode,
                                              string strWord1, string strTranslation1,
                                              string strWord2, string strTranslation2,
                                              string strWord3, string strTranslation3,
                                              string strWord4, string strTranslation4,
                                              string strTitle, string strSubject,
                                              int iActualPagenumber, int iNumberOfPages,
                                              string strSuggestion1, string strSuggestion2,
                                              string strSuggestion3, string strSuggestion4) {
            // This call passes mouse mode as the text "true" or "false" with a STRING parameter,
            // unlike the BOOLEAN parameters used by the other calls.
            string strIsMouseMode = "true";
            if (!bIsMouseMode) {
                strIsMouseMode = "false";
            }

            string strFunction = "DisplayWordAndTranslation";
            // The seventeen values go in a fixed positional order: the mode, four word/translation
            // pairs, the title, the subject, the page number, the page count, then four
            // suggestions. Every string argument must be non-null, because Trim is called on each
            // one.
            CSharp2FlashParam[] parameters = {
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strIsMouseMode),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strWord1.Trim()),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTranslation1.Trim()),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strWord2.Trim()),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTranslation2.Trim()),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strWord3.Trim()),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTranslation3.Trim()),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strWord4.Trim()),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTranslation4.Trim()),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTitle.Trim()),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strSubject.Trim()),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iActualPagenumber),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iNumberOfPages),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strSuggestion1.Trim()),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strSuggestion2.Trim()),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strSuggestion3.Trim()),
                                                 new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strSuggestion4.Trim()),
                                             };
            this.SendFlashCall(strFunction, parameters);
        }

        /// <summary>
        /// Sends two BOOLEAN parameters, the button choice and then the sound flag, in that order.
        /// </summary>
        public void ActivateForwardButton(bool bChoice, bool bSoundsOn) {
            string strFunction = "ActivateForwardButton";
            CSharp2FlashParam[] param = new CSharp2FlashParam[2];
            param[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bChoice);
            param[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bSoundsOn);
            this.SendComplexFlashCall(strFunction, param);
        }

        /// <summary>
        /// Shows whether a translation is right or wrong
        /// </summary>
        /// <param name="bIsRight1"></param>
        /// <param name="bIsRight2"></param>
        public void ShowRight(bool bIsRight1, bool bIsRight2, bool bIsRight3, bool bIsRight4, bool bSoundsOn) {
            string strFunction = "ShowRight";
            CSharp2FlashParam[] param = new CSharp2FlashParam[5];
            param[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bIsRight1);
            param[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bIsRight2);
            param[2] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bIsRight3);
            param[3] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bIsRight4);
            param[4] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bSoundsOn);
            this.SendComplexFlashCall(strFunction, param);
        }
    }

}
