/*
 * Hosts the Navigation.swf home menu movie and raises FLNavigateForwardClick when the movie sends
 * the "navForward" action, passing on the area and class names it supplied. It is also the base of
 * ArenaNavControl, whose FlashCall calls this one first, so "navForward" sent from the arena movie
 * raises this event too.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash
{
    /// <summary>
    /// The main navigation using Flash.
    /// </summary>
    public partial class MainNavigationControl : ContentControl
    {
        public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);


        #region EVENTS
        /// <summary>
        /// Kept private, so derived classes cannot invoke it. It is null while nobody is
        /// subscribed, which FlashCall checks.
        /// </summary>
        private FLNavigateForwardClickEventHandler m_FLNavigateForwardClick;
        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick
        {
            add { m_FLNavigateForwardClick = (FLNavigateForwardClickEventHandler)System.Delegate.Combine(m_FLNavigateForwardClick, value); }
            remove { m_FLNavigateForwardClick = (FLNavigateForwardClickEventHandler)System.Delegate.Remove(m_FLNavigateForwardClick, value); }
        }
        #endregion


        #region CONSTRUCTORS
        /// <summary>
        /// Initializes a new instance of GUI.Flash.MainNavigationControl.
        /// The Flash movie Navigation.swf is loaded from the Flash file path.
        /// </summary>
        public MainNavigationControl()
        {
            InitializeComponent();
            // A derived control's constructor runs after this one and can replace this movie path,
            // as ArenaNavControl does.
            this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Navigation.swf";
        }
        #endregion


        #region METHODS
        /// <summary>
        /// Calls a Flash method.
        /// </summary>
        /// <param name="strAreaName">the name of the area</param>
        /// <param name="strClassName">the name of the Flash class (e.g. the Flash movie)</param>
        /// <param name="strAction">the name of the method in the Flash class</param>
        /// <param name="strParameterList">a list of parameters for the method (as strings). </param>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            #region NAV FORWARD
            // Only this one action is handled here. Any other action name, including those a
            // derived class handles, passes through with no effect.
            if (strAction == "navForward")
            {
                if (m_FLNavigateForwardClick != null)
                {
                    m_FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
                }
            }
            #endregion
        }
        #endregion
    }
}
