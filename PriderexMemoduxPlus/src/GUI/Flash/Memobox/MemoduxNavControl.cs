/*
 * Hosts the Memobox.swf movie and turns the string commands it sends into two .NET events. Calls
 * from the movie arrive in FlashCall, which matches the action name: "startGame" raises
 * FLStartLessonClick and "navBack" raises FLNavigateBackClick, while any other action is ignored.
 * Subscribers must be attached before the movie sends a command, because a call that arrives with
 * no subscriber is dropped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.GUI.Flash.Memobox
{
    public partial class MemoduxNavControl : ContentControl
    {
        public delegate void FLStartLessonClickEventHandler(object sender, FLStartLessonClickEventArgs e);
        public delegate void FLNavigateBackClickEventHandler(object sender, EventArgs e);

        #region EVENTS
        /// <summary>
        /// Backing delegate for FLStartLessonClick. The explicit add and remove accessors combine
        /// handlers into it so that FlashCall can invoke it directly, and it returns to null once
        /// the last handler is removed.
        /// </summary>
        private FLStartLessonClickEventHandler m_FLStartLessonClick;
        public event FLStartLessonClickEventHandler FLStartLessonClick
        {
            add { m_FLStartLessonClick = (FLStartLessonClickEventHandler)System.Delegate.Combine(m_FLStartLessonClick, value); }
            remove { m_FLStartLessonClick = (FLStartLessonClickEventHandler)System.Delegate.Remove(m_FLStartLessonClick, value); }
        }

        private FLNavigateBackClickEventHandler m_FLNavigateBackClick;
        public event FLNavigateBackClickEventHandler FLNavigateBackClick
        {
            add { m_FLNavigateBackClick = (FLNavigateBackClickEventHandler)System.Delegate.Combine(m_FLNavigateBackClick, value); }
            remove { m_FLNavigateBackClick = (FLNavigateBackClickEventHandler)System.Delegate.Remove(m_FLNavigateBackClick, value); }
        }
        #endregion


        #region CONSTRUCTORS
        /// <summary>
        /// Initializes a new instance of GUI.Flash.Memobox.MemoduxNavControl.
        /// The Flash movie Memobox.swf is loaded from the Flash file path.
        /// </summary>
        public MemoduxNavControl()
        {
            InitializeComponent();
            // The file name is appended straight to FlashFilePath with no separator added, so that
            // path has to end in one.
            this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Memobox.swf";
        }
        #endregion


        #region METHODS
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            #region START LESSON
            if (strAction == "startGame")
            {
                // The null check skips the call when nobody has subscribed. The area and class
                // names from the movie are passed on unchanged, and strParameterList is not read.
                if (m_FLStartLessonClick != null)
                {
                	m_FLStartLessonClick(this, new FLStartLessonClickEventArgs(strAreaName, strClassName));
                }
            }
            #endregion
            #region NAV BACK
            else if (strAction == "navBack")
            {
                if (m_FLNavigateBackClick != null)
                {
                    m_FLNavigateBackClick(this, new EventArgs());
                }
            }
            #endregion
        }
        #endregion
    }
}
