/*
 * Hosts the Ludus Flash movie and turns its callbacks into two .NET events. The movie's
 * "startLesson" action raises FLStartLessonParameterisedClick with the first callback parameter,
 * and "navBack" raises FLNavigateBackClick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Priderex.MemoduxPlus.BL;
using Priderex.MemoduxPlus.DB;
using Priderex.MemoduxPlus.DB.EntityClasses;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Ludus {
    public class LudusNavControl : ContentControl {
        #region Events
        public delegate void FLStartLessonParameterisedClickEventHandler(object sender, FLParameterisedClickEventArgs e);  // delegate 
        public event FLStartLessonParameterisedClickEventHandler FLStartLessonParameterisedClick;

        public delegate void FLNavigateBackClickEventHandler(object sender, EventArgs e);  // delegate 
        public event FLNavigateBackClickEventHandler FLNavigateBackClick;
        #endregion

        public LudusNavControl() {
            InitializeComponent();
            //  specify the path of the initial movie:
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Ludus.swf";
        }

        /// <summary>
        /// An action with no subscriber, or any other action name, is dropped silently. For
        /// "startLesson" the parameter list must have at least one entry.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList) {
            if (strAction == "startLesson" && FLStartLessonParameterisedClick != null) {
                this.FLStartLessonParameterisedClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList[0]));
            } else if (strAction == "navBack" && FLNavigateBackClick != null) {
                this.FLNavigateBackClick(this, new EventArgs());
            }
        }

        private void InitializeComponent() {
            //  
            //  LudusNavControl
            //  
            this.Text = "Ludus";
        }
    }  // end of LudusNavControl
}
