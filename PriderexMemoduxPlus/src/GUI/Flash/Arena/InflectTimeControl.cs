/*
 * Hosts the timed inflection exercise movie and relays calls both ways. FlashCall maps four action
 * names from the movie onto four events: checkAnswer passes the movie's parameters through,
 * navForward passes only area and class, and next and showResult pass nothing. The public methods
 * send commands down. DisplayQuestion carries a question and its grid of elements,
 * DisplayAnswerState marks one cell, SetRemainingTime updates the countdown, DisplayAnswers sends
 * the solutions and ResetResultButton resets that button. Checking, timing and scoring are not
 * done here; the control only forwards values chosen by the event handlers.
 */
namespace Priderex.MemoduxPlus.GUI.Flash.Arena {

	/// <summary>
	/// Summary description for InflectTimeControl.
	/// </summary>
	public class InflectTimeControl : ContentControl {
        #region Enumeration
        /// <summary>
        /// DisplayAnswerState sends these as the integers -1, 0 and 1, so the numbering must stay
        /// in step with what the movie expects.
        /// </summary>
        public enum AnswerState { WRONG = -1, NONE = 0, RIGHT = 1 }
        #endregion

        #region Delegates
        public delegate void FLCheckAnswerClickEventHandler(object sender, Priderex.MemoduxPlus.GUI.Events.FLCheckAnswerEventArgs e);
        public delegate void FLLessonNextClickEventHandler(object sender, System.EventArgs e);
        public delegate void FLNavigateForwardClickEventHandler(object sender, Priderex.MemoduxPlus.GUI.Events.FLNavigateForwardClickEventArgs e);
        public delegate void FLShowResultClickEventHandler(object sender, System.EventArgs e);
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public event FLCheckAnswerClickEventHandler FLCheckAnswerClick;
        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;
        public event FLLessonNextClickEventHandler FLLessonNextClick;
        public event FLShowResultClickEventHandler FLShowResultClick;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        public InflectTimeControl() {
            InitializeComponent();

            // Wir sind in diesem Control innerhalb von CSharp, das bedeutet: hard-coded den Link angeben!
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "arena\\InflectTime.swf";
        }

        /// <summary>
		/// C# - Flash
        /// </summary>
		/// <param name="strAreaName">Das entsprechende Areacode-Symbol</param>
        /// <param name="strClassName">Die entsprechende AuswahlKlasse-ID</param>
        /// <param name="strAction">Die auslösende Aktion</param>
		/// <param name="strParameterList">Liste der Parameter</param>
		public override void FlashCall(string strAreaName, string strClassName, string strAction, System.Collections.Generic.List<string> strParameterList) {
	        // The whole parameter list is copied to an array and handed to the event unchanged,
	        // leaving interpretation to the handler. As in the other branches, an action with no
	        // subscriber falls through and is ignored.
	        if (strAction == "checkAnswer" && FLCheckAnswerClick != null) {
		        FLCheckAnswerClick(this, new Priderex.MemoduxPlus.GUI.Events.FLCheckAnswerEventArgs((string[]) strParameterList.ToArray()));
		        return;
	        }
            
	        // next and showResult carry no data from the movie, so plain EventArgs are raised.
	        if (strAction == "next" && FLLessonNextClick!=null) {
		        FLLessonNextClick(this, new System.EventArgs());
		        return;
	        }

	        if (strAction == "showResult" && FLShowResultClick!=null) {
		        FLShowResultClick(this, new System.EventArgs());
		        return;
	        }
	
	        if (strAction == "navForward" && FLNavigateForwardClick!=null) {
		        FLNavigateForwardClick(this, new Priderex.MemoduxPlus.GUI.Events.FLNavigateForwardClickEventArgs(strAreaName, strClassName));
	        }
        }

        /// <summary>
        /// All eight parameters go in one call in fixed positional order, so reordering them here
        /// changes what the movie reads in each slot. aElements is a jagged array sent under the
        /// STRING type.
        /// </summary>
        public void DisplayQuestion(string strLessonTitle, string strWordclass, int iCurrentQuestion, int iTotalQuestions, string strInstruction, string strFlectionValue, string strForms, string[][] aElements) {
            string strMethodName = "DisplayQuestion";
            SendComplexFlashCall(strMethodName, new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.STRING, strLessonTitle),
                                 new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.STRING, strWordclass),
                                 new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.NUMBER, iCurrentQuestion),
                                 new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.NUMBER, iTotalQuestions),
                                 new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.STRING, strInstruction),
                                 new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.STRING, strFlectionValue),
                                 new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.STRING, strForms),
                                 new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.STRING, aElements));
        }
        
        /// <summary>
        /// The enum is cast to int, so WRONG arrives as -1, NONE as 0 and RIGHT as 1. iRow and iCol
        /// choose the cell.
        /// </summary>
        public void DisplayAnswerState(int iRow, int iCol, AnswerState eState, bool bSoundsOn) {
            string strMethodName = "DisplayAnswerState";
            SendComplexFlashCall(strMethodName, new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.NUMBER, iRow),
                                        new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.NUMBER, iCol),
                                        new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.NUMBER, (int) eState),
                                        new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.BOOLEAN, bSoundsOn));
        }

        /// <summary>
        /// Both values are sent on every call, so the movie needs no earlier call to know the
        /// total. For example, 60 and 45 tell it that 15 units have elapsed.
        /// </summary>
        public void SetRemainingTime(int iTotalTime, int iRemainingTime) {
            string strMethodName = "SetRemainingTime";
            SendComplexFlashCall(strMethodName, new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.NUMBER, iTotalTime),
                                       new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.NUMBER, iRemainingTime));
        }

        /// <summary>
        /// One call carries all correct answers at once as a jagged string array under the STRING
        /// type.
        /// </summary>
        public void DisplayAnswers(string[][] strCorrectAnswers) {
            string strMethodName = "DisplayAnswers";
            SendComplexFlashCall(strMethodName, new Flash.CSharp2FlashParam(Flash.CSharp2FlashParam.ParamType.STRING, strCorrectAnswers));
        }

        /// <summary>
        /// This is the only command with no parameters, so it uses SendFlashCall with just the
        /// method name.
        /// </summary>
        public void ResetResultButton() {
            string strMethodName = "ResetResultButton";
            SendFlashCall(strMethodName);
        }
    }
}
