/*
 * Shows the timed quiz result screen and reports when the user ends it. DisplayAnalysis formats
 * the lesson numbers into a German label and sends it, with the answer counts, time limit, time
 * needed and lesson text, as seven positional parameters to the movie's DisplayAnalysis function.
 * FlashCall raises FLLessonEndClick only for the movie's "end" action.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Arena {
    public class ArenaAnalysisWithTimeControl : ContentControl {
        #region Events
        public delegate void FLLessonEndClickEventHandler(object sender, FLLessonEndClickEventArgs e);  // delegate
        public event FLLessonEndClickEventHandler FLLessonEndClick;
        #endregion

        private System.ComponentModel.IContainer components = null;

        public ArenaAnalysisWithTimeControl() {
            InitializeComponent();

            //  specify the path of the initial movie:
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"Arena\ArenaAnalysisWithTime.swf";
        }


        /// <summary>
        /// Any action other than "end", or "end" with no subscriber, is ignored.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList) {
        	if (strAction == "end" && FLLessonEndClick != null) {
                this.FLLessonEndClick(this, new FLLessonEndClickEventArgs(strAreaName, strClassName));
            }
        }

        // ActionScript calls

        /// <summary>
        /// Display an analysis
        /// </summary>
        /// <param name="iRightAnswers"></param>
        /// <param name="iWrongAnswers"></param>
        /// <param name="strNeededTime"></param>
        public void DisplayAnalysis(int iRightAnswers, int iWrongAnswers, int iNotArranged,
                                    string strTimeLimit, string strNeededTime, string strLessonText,
                                    params int[] iLektionArray) {
            // The label starts with the singular "Lektion" for one lesson and the plural
            // "Lektionen" otherwise. For example, {4} gives "Lektion 4" and {3, 5, 7} gives
            // "Lektionen 3, 5, 7". The array must hold at least one element, because element 0 is
            // always read.
            string strLessonArrayText = "";
            if (iLektionArray.Length == 1) {
                strLessonArrayText = "Lektion " + iLektionArray[0];
            } else {
                strLessonArrayText = "Lektionen " + iLektionArray[0];
                for (int i = 1; i < iLektionArray.Length; i++) {
                    strLessonArrayText = strLessonArrayText + ", " + iLektionArray[i];
                }
            }
            string strFunction = "DisplayAnalysis";
            // The lesson label goes first, then the right, wrong and not-arranged counts as
            // numbers, then the three strings, in the order the movie reads them.
            CSharp2FlashParam[] param = new CSharp2FlashParam[7];
            param[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strLessonArrayText);
            param[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iRightAnswers);
            param[2] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iWrongAnswers);
            param[3] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iNotArranged);
            param[4] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTimeLimit);
            param[5] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strNeededTime);
            param[6] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strLessonText);
            this.SendFlashCall(strFunction, param);
        }

        /// <summary>
        /// Disposes the owned components container only on an explicit dispose, then defers to the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
