/*
 * Hosts the campus grammar-lesson navigation movie and relays its callbacks as events.
 * "startLesson" carries the first callback parameter, "navForward" carries the area and class
 * names, and "navBack" carries no data. The control owns a components container that it releases
 * on dispose.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Campus {
    public class LearnGrammarLessonsNavControl : ContentControl {
        #region Events

        public delegate void FLStartLessonParameterisedClickEventHandler(object sender, FLParameterisedClickEventArgs e);
        public event FLStartLessonParameterisedClickEventHandler FLStartLessonParameterisedClick; 

        public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick; 

        public delegate void FLNavigateBackClickEventHandler(object sender, EventArgs e);
        public event FLNavigateBackClickEventHandler FLNavigateBackClick; 

        #endregion  // of Events

        private System.ComponentModel.IContainer components = null;

        public LearnGrammarLessonsNavControl() {
            InitializeComponent();

            //  specify the path of the initial movie:
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"Campus\LearnGrammarLessons.swf";
        }

        /// <summary>
        /// Only one event fires per call, chosen by the action string. Unknown actions, and actions
        /// nobody subscribes to, are ignored. "startLesson" needs at least one parameter.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList) {
            if (strAction == "startLesson" && FLStartLessonParameterisedClick != null) {
                this.FLStartLessonParameterisedClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList[0]));
            } else if (strAction == "navForward" && FLNavigateForwardClick != null) {
                this.FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName,strClassName));
            } else if (strAction == "navBack" && FLNavigateBackClick != null) {
                this.FLNavigateBackClick(this, new EventArgs());
            }
        }

        /// <summary>
        /// Only managed components are released when disposing. The base class then cleans up the
        /// rest.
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
