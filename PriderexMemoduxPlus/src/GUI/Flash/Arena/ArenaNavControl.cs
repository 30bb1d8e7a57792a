/*
 * Hosts the Arena.swf movie of word games and highscores and turns each of its actions into its
 * own event. The class derives from MainNavigationControl, so its constructor runs after the base
 * one: the base sets up the Navigation movie and its text, and this class then replaces both with
 * the arena values. FlashCall first hands every call to the base, which raises
 * FLNavigateForwardClick for "navForward". It then checks the arena actions "startInflect",
 * "startOneFromFour", "startCoin", "startHighscore" and "navBack" and raises the matching event
 * with the area and class names.
 */
using System;
using System.Collections.Generic;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Arena
{
    /// <summary>
    /// The navigation of the arena using Flash.
    /// </summary>
    public partial class ArenaNavControl : MainNavigationControl
    {
        /// <summary>
        /// All four start delegates share the same signature and FLStartLessonClickEventArgs; they
        /// differ only in the action name that raises them.
        /// </summary>
        public delegate void FLStartInflectClickClickEventHandler(object sender, FLStartLessonClickEventArgs e);
        public delegate void FLStartOneFromFourClickEventHandler(object sender, FLStartLessonClickEventArgs e);
        public delegate void FLStartCoinClickEventHandler(object sender, FLStartLessonClickEventArgs e);
        public delegate void FLStartHighscoreClickEventHandler(object sender, FLStartLessonClickEventArgs e);
        public delegate void FLNavigateBackClickEventHandler(object sender, EventArgs e);


        #region EVENTS
        /// <summary>
        /// Each event has its own private backing delegate. The back-navigation event belongs to
        /// this class alone, because the base declares none.
        /// </summary>
        private FLStartInflectClickClickEventHandler m_FLStartInflectClick;
        public event FLStartInflectClickClickEventHandler FLStartInflectClick
        {
            add { m_FLStartInflectClick = (FLStartInflectClickClickEventHandler)System.Delegate.Combine(m_FLStartInflectClick, value); }
            remove { m_FLStartInflectClick = (FLStartInflectClickClickEventHandler)System.Delegate.Remove(m_FLStartInflectClick, value); }
        }

        private FLStartOneFromFourClickEventHandler m_FLStartOneFromFourClick;
        public event FLStartOneFromFourClickEventHandler FLStartOneFromFourClick
        {
            add { m_FLStartOneFromFourClick = (FLStartOneFromFourClickEventHandler)System.Delegate.Combine(m_FLStartOneFromFourClick, value); }
            remove { m_FLStartOneFromFourClick = (FLStartOneFromFourClickEventHandler)System.Delegate.Remove(m_FLStartOneFromFourClick, value); }
        }

        private FLStartCoinClickEventHandler m_FLStartCoinClick;
        public event FLStartCoinClickEventHandler FLStartCoinClick
        {
            add { m_FLStartCoinClick = (FLStartCoinClickEventHandler)System.Delegate.Combine(m_FLStartCoinClick, value); }
            remove { m_FLStartCoinClick = (FLStartCoinClickEventHandler)System.Delegate.Remove(m_FLStartCoinClick, value); }
        }

        private FLStartHighscoreClickEventHandler m_FLStartHighscoreClick;
        public event FLStartHighscoreClickEventHandler FLStartHighscoreClick
        {
            add { m_FLStartHighscoreClick = (FLStartHighscoreClickEventHandler)System.Delegate.Combine(m_FLStartHighscoreClick, value); }
            remove { m_FLStartHighscoreClick = (FLStartHighscoreClickEventHandler)System.Delegate.Remove(m_FLStartHighscoreClick, value); }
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
        /// Initializes a new instance of GUI.Flash.Arena.ArenaNavControl.
        /// The Flash movie Arena.swf is loaded from the Flash file path.
        /// </summary>
		public ArenaNavControl()
		{
            // This is the arena's own InitializeComponent. It runs after the base constructor has
            // already run the base one, so the control's Text ends up as "Arena".
            InitializeComponent();
            // Overwrites the Navigation.swf path that the base constructor set, so the arena movie
            // replaces the home menu movie.
            this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Arena.swf";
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
			// Called first so that forward navigation from the arena movie still raises the
			// inherited FLNavigateForwardClick. None of the arena actions is "navForward", so the
			// base and this class never both handle the same call.
			base.FlashCall(strAreaName, strClassName, strAction, strParameterList);

			#region START INFLECT
			// An action that matches none of these names does nothing here, and each event is
			// raised only when it has a subscriber.
			if (strAction == "startInflect")
			{
				if (m_FLStartInflectClick != null)
				{
					m_FLStartInflectClick(this, new FLStartLessonClickEventArgs(strAreaName, strClassName));
				}
			}
			#endregion
			#region START ONE FROM FOUR
			else if (strAction == "startOneFromFour")
			{
				if (m_FLStartOneFromFourClick != null)
				{
					m_FLStartOneFromFourClick(this, new FLStartLessonClickEventArgs(strAreaName, strClassName));
				}
			}	
			#endregion
			#region START COIN
			else if (strAction == "startCoin")
			{
				if (m_FLStartCoinClick != null)
				{
					m_FLStartCoinClick(this, new FLStartLessonClickEventArgs(strAreaName, strClassName));
				}
			}	
			#endregion
			#region START HIGHSCORE
			else if (strAction == "startHighscore")
			{
				if (m_FLStartHighscoreClick != null)
				{
					m_FLStartHighscoreClick(this, new FLStartLessonClickEventArgs(strAreaName, strClassName));
				}
			}	
			#endregion
			#region NAV BACK
			else if (strAction == "navBack")
			{
			    // Back navigation carries no names, only an empty EventArgs.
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
