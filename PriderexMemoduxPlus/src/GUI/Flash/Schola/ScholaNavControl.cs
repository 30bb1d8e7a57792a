/*
 * Hosts the Schola.swf start movie and turns its button clicks into three events: starting a
 * lesson, going back, and a dependent navigation that carries one parameter. The movie reports
 * each click through FlashCall as an action string. FlashCall picks the matching event and raises
 * it only when someone has subscribed, so a click with no listener is dropped.
 */
using System.Collections.Generic;
using System;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{
    public class ScholaNavControl : ContentControl
    {
        // Delegates
        public delegate void FLStartLessonClickEventHandler(object sender, FLStartLessonClickEventArgs e);

        public delegate void FLNavigateBackClickEventHandler(object sender, EventArgs e);

        public delegate void FLNavigateDependClickEventHandler(object sender, FLParameterisedClickEventArgs e);


        // Events

        private FLStartLessonClickEventHandler FLStartLessonClickEvent;

        /// <summary>
        /// Each event wraps a private delegate field through explicit add and remove accessors, so
        /// FlashCall can test that field for null before invoking it.
        /// </summary>
        public event FLStartLessonClickEventHandler FLStartLessonClick
        {
            add { FLStartLessonClickEvent += value; }
            remove { FLStartLessonClickEvent -= value; }
        }

        private FLNavigateBackClickEventHandler FLNavigateBackClickEvent;

        public event FLNavigateBackClickEventHandler FLNavigateBackClick
        {
            add { FLNavigateBackClickEvent += value; }
            remove { FLNavigateBackClickEvent -= value; }
        }

        private FLNavigateDependClickEventHandler FLNavigateDependClickEvent;

        public event FLNavigateDependClickEventHandler FLNavigateDependClick
        {
            add { FLNavigateDependClickEvent += value; }
            remove { FLNavigateDependClickEvent -= value; }
        }


        // Konstruktor
        public ScholaNavControl()
        {
            InitializeComponent();
            // The movie path is built by appending to FlashFilePath after InitializeComponent has
            // run, so it depends on whatever FlashFilePath holds when the constructor runs.
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Schola.swf";
        }

        // FlashCallback

        /// <summary>
        /// Swf's use this method to call virtual functions from C#
        /// </summary>
        /// <param name="strAreaName">The Name of the issuing lession-area</param>
        /// <param name="strClassName">The Name of the source lesson</param>
        /// <param name="strAction">A string specifing the action</param>
        /// <param name="strParameterList">A List of reference Strings containing the parameters</param>
        public override void FlashCall(string strAreaName, string strClassName, string strAction,
                                       List<string> strParameterList)
        {
            // Action names are compared case-sensitively and only the first matching branch runs;
            // an unknown action, or a known one with no subscriber, does nothing.
            if ((strAction == "startGame") && (FLStartLessonClickEvent != null))
            {
                FLStartLessonClickEvent(this, new FLStartLessonClickEventArgs(strAreaName, strClassName));
            }
            else if ((strAction == "navBack") && (FLNavigateBackClickEvent != null))
            {
                FLNavigateBackClickEvent(this, new EventArgs());
            }
            else if ((strAction == "DependNav") && (FLNavigateDependClickEvent != null))
            {
                // Only the first entry of the parameter list is forwarded, wrapped in a
                // one-element array together with the area and class names; any further entries
                // are not passed on.
                FLNavigateDependClickEvent(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, new string[] { strParameterList[0] }));
            }
        }

        private void InitializeComponent()
        {
            this.Text = "Schola";
        }
    }
}
