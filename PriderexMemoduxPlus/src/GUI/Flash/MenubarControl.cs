/*
 * Loads a menu bar movie chosen by the course series code and subscribes FlashCall to the movie's
 * OnFlashCall event, so button clicks come back as action strings. Each action raises its event
 * only if it has a subscriber and its button was enabled by the last EnableButtons call. The
 * enable flags are the state shared between EnableButtons and FlashCall. They all start false, so
 * every click is ignored until EnableButtons is called. The other methods push the title text,
 * title colours and wait state to the movie.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Priderex.MemoduxPlus.Tools;

namespace Priderex.MemoduxPlus.GUI.Flash
{
	/// <summary>
	/// Schnittstelle zu MenuBar.swf.
	/// </summary>
	public class MenubarControl : FlashControl
	{
        public delegate void FLNavigateToStartuppageClickEventHandler(object sender, EventArgs e);
        public event FLNavigateToStartuppageClickEventHandler FLNavigateToStartuppageClick;
        public delegate void FLNavigateToMemoboxClickEventHandler(object sender, EventArgs e);
        public event FLNavigateToMemoboxClickEventHandler FLNavigateToMemoboxClick;
        public delegate void FLOpenDictionaryClickEventHandler(object sender, EventArgs e);
        public event FLOpenDictionaryClickEventHandler FLOpenDictionaryClick;
        public delegate void FLOpenOptionClickEventHandler(object sender, EventArgs e);
        public event FLOpenOptionClickEventHandler FLOpenOptionClick;
        public delegate void FLOpenHelpClickEventHandler(object sender, EventArgs e);
        public event FLOpenHelpClickEventHandler FLOpenHelpClick;

		/// <summary>
		/// InitializeComponent places the Flash control at this origin point.
		/// </summary>
		private Point m_oLocationFlash = new Point(0,0);
		/// <summary>
		/// These five flags mirror the last EnableButtons call. Each one gates the matching action
		/// in FlashCall.
		/// </summary>
		private bool m_bHome;
		private bool m_bDictionary;
		private bool m_bOption;
		private bool m_bMemobox;
		private bool m_bHelp;
		
		public MenubarControl()
		{
			// --- InitializeComponent ---
			InitializeComponent();
			
			// A menubar has different colors dependent on the different course
            switch (ResourcesLocations.GetSeriesCode())
            {
                // There is no default case. Any other code, including null, leaves the constructor
                // without setting a movie.
                case "FA":
                    AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"MenuBarFA.swf";
                    break;
                case "FN":
                    AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"MenuBarFN.swf";
                    break;
                case "LmF":
                    AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"MenuBarLmF.swf";
                    break;
                case "PA":
                    AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"MenuBarPA.swf";
                    break;
                case "PB":
                    AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"MenuBarPB.swf";
                    break;
                case "PC":
                    AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"MenuBarPC.swf";
                    break;
            }

			// This subscription is the only route shown by which the movie's calls reach
			// FlashCall. It is added after the movie path is chosen.
			AXShockwaveFlash.OnFlashCall +=new f_in_box__lib.f_in_box__control.OnFlashCallEventHandler(FlashCall);
		}

		public override void FlashCall(string strAreaName, string strClassName, 
			string strAction, List<string> strParameterList)
		{
            // A disabled button's action is dropped even when a handler is attached. After
            // EnableButtons(true, false, false, false, false), only ShowHome raises an event.
            if (strAction == "ShowHome")
            {
                if (FLNavigateToStartuppageClick != null && m_bHome)
                {
                    FLNavigateToStartuppageClick(this, new EventArgs());
                }
            }
            else if (strAction == "ShowMemobox")
            {
                if (FLNavigateToMemoboxClick != null && m_bMemobox)
                {
                    FLNavigateToMemoboxClick(this, new EventArgs());
                }
            }
            else if (strAction == "OpenDictionary")
            {
                if (FLOpenDictionaryClick != null && m_bDictionary)
                {
                    FLOpenDictionaryClick(this, new EventArgs());
                }
            }
            else if (strAction == "OpenOption")
            {
                if (FLOpenOptionClick != null && m_bOption)
                {
                    FLOpenOptionClick(this, new EventArgs());
                }
            }
            else if (strAction == "OpenHelp")
            {
                if (FLOpenHelpClick != null && m_bHelp)
                {
                    FLOpenHelpClick(this, new EventArgs());
                }
            }
		}
	
		/// <summary>
		/// Sends one string through SendFlashCall.
		/// </summary>
		public void DisplayTitleText(string strTitleText)
		{
			// Call the Function
			string strFlashMethod = "DisplayTitleText";
			
			// Create Params Array
			CSharp2FlashParam[] oFlashParameterList = new CSharp2FlashParam[1];
            oFlashParameterList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTitleText);

			SendFlashCall(strFlashMethod, oFlashParameterList);
		}
		/// <summary>
		/// Both colour strings are sent tagged as NUMBER, background first and foreground second.
		/// </summary>
		public void DisplayTitleColor(string strTitleBackColor, string strTitleForeColor)
		{
			// Call the Function
			string strFlashMethod = "DisplayTitleColor";
			
			// Create Params Array
			CSharp2FlashParam[] oFlashParameterList = new CSharp2FlashParam[2];
            oFlashParameterList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, strTitleBackColor);
			oFlashParameterList[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, strTitleForeColor);
			
			SendFlashCall(strFlashMethod, oFlashParameterList);
		}
		/// <summary>
		/// The flags are stored before the call to the movie, so the filtering in FlashCall matches
		/// the buttons the movie was told to enable. Slots 0 to 4 follow the parameter order: home,
		/// dictionary, option, memo box, help.
		/// </summary>
		public void EnableButtons(bool bHome, bool bDictionary,
			bool bOption, bool bMemobox, bool bHelp)
		{
			// Call the Function
			m_bHome = bHome;
			m_bDictionary = bDictionary;
			m_bOption = bOption;
			m_bMemobox = bMemobox;
			m_bHelp = bHelp;
			string strFlashMethod = "EnableButtons";
			
			// Create Params Array
			CSharp2FlashParam[] oFlashParameterList = new CSharp2FlashParam[5];
			oFlashParameterList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bHome);
			oFlashParameterList[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bDictionary);
			oFlashParameterList[2] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bOption);
			oFlashParameterList[3] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bMemobox);
			oFlashParameterList[4] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bHelp);
			
            SendComplexFlashCall(strFlashMethod, oFlashParameterList);
		}
        /// <summary>
        /// Sends one boolean through SendComplexFlashCall.
        /// </summary>
        public void SetWaitState(bool bWait)
        {
            string strFlashMethod = "SetWaitState";

            CSharp2FlashParam[] oFlashParameterList = new CSharp2FlashParam[1];
            oFlashParameterList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bWait);

            SendComplexFlashCall(strFlashMethod, oFlashParameterList);
        }
		/// <summary>
		/// Sizes the Flash control to this control's size at construction time and places it at
		/// m_oLocationFlash.
		/// </summary>
		private void InitializeComponent()
		{
			// flash
			AXShockwaveFlash.Size = this.Size;
			AXShockwaveFlash.Location = m_oLocationFlash;
		}
	}
}
