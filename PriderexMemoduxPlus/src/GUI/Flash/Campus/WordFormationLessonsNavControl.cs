/*
 * Hosts the word-formation lesson list movie and exposes two of its actions as events: startLesson
 * forwards the movie's first parameter, and navBack signals a return to the previous page. The
 * control sends nothing to the movie. It only listens, so the owning form must subscribe to these
 * events to react at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Campus
{
    public class WordFormationLessonsNavControl : ContentControl
    {
        #region Delegates

        public delegate void FLStartLessonParameterisedClickEventHandler(object sender, FLParameterisedClickEventArgs e);

        public delegate void FLNavigateBackClickEventHandler(object sender, EventArgs e);

        #endregion

        private System.ComponentModel.IContainer components;

        #region Eventhandlers

        public event FLStartLessonParameterisedClickEventHandler FLStartLessonParameterisedClick;
        public event FLNavigateBackClickEventHandler FLNavigateBackClick;

        #endregion

        /// <summary>
        /// Creates a new Flash Wrapper. This Init-Method has to get called whenever
        /// a Flash-Based-Page is showed.
        /// </summary>
        public WordFormationLessonsNavControl()
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designers
            //
            InitializeComponent();
            // The movie is loaded only after InitializeComponent has created the components
            // container.
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"Campus\WordFormationLessons.swf";
        }

        /// <summary>
        /// Actions other than startLesson and navBack, or actions with no subscriber, are ignored.
        /// The startLesson action needs at least one parameter.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            if (strAction == "startLesson" && FLStartLessonParameterisedClick!=null)
                FLStartLessonParameterisedClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList[0]));
            else if (strAction=="navBack" && FLNavigateBackClick!=null)
                FLNavigateBackClick(this, new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
