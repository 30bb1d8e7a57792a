/*
 * Hosts the lesson-picking Flash panel and connects it to the rest of the program in both
 * directions. Clicks from the movie arrive through FlashCall, which turns each action name into
 * one of the typed events below. The "Commands to send to Flash" methods go the other way: each
 * packs its arguments into a CSharp2FlashParam array and calls a named function in the movie. One
 * shared flag, m_bPSEnabled, is set through PensumSelectionEnable. It decides whether selection
 * and scrolling clicks are passed on, and the same value is sent to the movie so its animations
 * match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Priderex.MemoduxPlus.GUI.Events;
using f_in_box__lib;
using Priderex.MemoduxPlus.BL;


namespace Priderex.MemoduxPlus.GUI.Flash
{
    /// <summary>
    /// Class for the Pensum selection control.
    /// </summary>
    public partial class PensumSelectionControl : FlashControl
    {
        /// <summary>
        /// Backing field for PensumSelectionEnable. FlashCall reads it to decide whether select,
        /// unselect and scroll actions are raised.
        /// </summary>
        bool m_bPSEnabled;
        /// <summary>
        /// The designer's InitializeComponent reads this field for the Flash position, so it must
        /// hold a value before that method runs.
        /// </summary>
        Point m_oLocationFlash;
       
        // Fields for storing the methods we call, when an event occured.
        /// <summary>
        /// Event, which occurs, when a lection is selected in the PensumSelectionProcess.
        /// </summary>
        public event FLLectionSelectedEventHandler FLLectionSelected;
        /// <summary>
        /// Event, which occurss, when a lection in the PensumSelection is unselected.
        /// </summary>
        public event FLLectionUnselectedEventHandler FLLectionUnselected;
        /// <summary>
        /// Event, which occurs, when the lection-selection should be incremented (scrolldown).
        /// </summary>
        public event FLLectionSelectionIncrementEventHandler FLLectionSelectionIncrement;
        /// <summary>
        /// Event, which occurs, when the lection-selection should be decremented (scrollup).
        /// </summary>
        public event FLLectionSelectionDecrementEventHandler FLLectionSelectionDecrement;
        /// <summary>
        /// Event, which occurs, when the progress top circle in overlay was clicked.
        /// </summary>
        public event FLCircleClickEventHandler FLCircleClick;

        /// <summary>
        /// These hold whatever a caller assigns through the two properties at the end of the class.
        /// Nothing here fills them from the movie.
        /// </summary>
        private System.Array m_oDisplayedLectionImages;
        private System.Array m_oSelectedLections;

        /// <summary>
        /// Constructs a new PensumSelectionControl.
        /// </summary>
        public PensumSelectionControl()
        {
            // This sets the field directly rather than going through the property, so no
            // SetEnabled call reaches the movie before it is loaded.
            m_bPSEnabled = true;
            m_oLocationFlash = new Point(0, 0);
            // InitializeComponent sizes the Flash object 220 wide and as tall as the control.
            // FlashControl_Resize later makes it fill the whole control.
            this.InitializeComponent();

            // The movie path is FlashFilePath with the panel's relative path joined on, so
            // FlashFilePath has to end with a separator.
            this.AXShockwaveFlash.FlashProperty_Movie = this.FlashFilePath + @"PensumSelection\PensumSelectionContainer.swf";

            // Every call from the movie to the host is sent to the FlashCall override below. That
            // method is the only place where panel actions become events.
            this.AXShockwaveFlash.OnFlashCall += new f_in_box__lib.f_in_box__control.OnFlashCallEventHandler(this.FlashCall);
            this.AXShockwaveFlash.MouseLeave += new EventHandler(AXShockwaveFlash_MouseLeave);
            this.AXShockwaveFlash.MouseEnter += new EventHandler(AXShockwaveFlash_MouseEnter);
        }

        void AXShockwaveFlash_MouseEnter(object sender, EventArgs e)
        {
            // This tells the movie that the pointer has entered, through SetMouseIsOver.
            // MouseLeave sends false, so the movie always hears the latest hover state.
            this.SetMouseIsOver(true);
        }

        void AXShockwaveFlash_MouseLeave(object sender, EventArgs e)
        {
            this.SetMouseIsOver(false);
        }

        /// <summary>
        /// handler for the form resize event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void FlashControl_Resize(object sender, EventArgs e)
        {
            // The Flash object fills the whole control, which replaces the fixed 220-pixel width
            // set at initialisation.
            this.AXShockwaveFlash.Size = this.Size;
        }

        /// <summary>
        /// Method which is calling, when a control inside the xml-swf-combination is clicked.
        /// </summary>
        /// <param name="strAreaName"></param>
        /// <param name="strClassName"></param>
        /// <param name="strAction"></param>
        /// <param name="strParameterList"></param>
        public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
        {
            // When selection is turned off, select, unselect and scroll clicks are dropped.
            // CircleClick is checked below and works either way.
            if (PensumSelectionEnable)
            {
                // Select and unselect read the lection number from the first parameter. A list
                // with no items throws, and so does text that is not a number. If an action has no
                // subscriber, the code falls through to the CircleClick check, which does not
                // match, so nothing happens.
                if (strAction == "select" && this.FLLectionSelected != null)
                {
                    this.FLLectionSelected(this, new FLLectionSelectionEventArgs(
                            Convert.ToInt32(strParameterList[0])));
                    // Returning here means the CircleClick test is skipped once a selection event
                    // has been raised.
                    return;
                }
                else if (strAction == "unselect" && this.FLLectionUnselected != null)
                {
                    this.FLLectionUnselected(this, new FLLectionSelectionEventArgs(
                        Convert.ToInt32(strParameterList[0])));
                    return;
                }
                else if (strAction == "SelectionIncrement" && this.FLLectionSelectionIncrement != null)
                {
                    // Scroll actions carry no data, so handlers get an empty EventArgs. They have
                    // to work out the new range themselves, for example by calling
                    // MovePensumSelektionTo.
                    this.FLLectionSelectionIncrement(this, new EventArgs());
                    return;
                }
                else if (strAction == "SelectionDecrement" && this.FLLectionSelectionDecrement != null)
                {
                    this.FLLectionSelectionDecrement(this, new EventArgs());
                    return;
                }
            }
            // This is reached when selection is off, when the action did not match above, or when
            // its event had no subscriber. The first parameter is the number passed with the
            // circle click.
            if (strAction == "CircleClick" && this.FLCircleClick != null)
            {
                this.FLCircleClick(this, new FLCircleClickEventArgs(Convert.ToInt32(strParameterList[0])));
            }
        }

        /// <summary>
        /// Activates or deactivates the controlling animations for the selection of lections.
        /// </summary>
        /// <remarks>
        /// This should be deactivated, when user is in overlay or in PensumSelection.
        /// </remarks>
        public bool PensumSelectionEnable
        {
            get { return m_bPSEnabled; }
            set 
            {
                m_bPSEnabled = value;
                // Setting the property updates the local filter in FlashCall and also tells the
                // movie, so click handling and animations always switch together.
                this.SetEnabled(value);
            }
        }

        #region Commands to send to Flash
     
        /// <summary>
        /// Sets a lection to selected or unselected.
        /// </summary>
        /// <param name="iLectionNumber">Number of the lection.</param>
        /// <param name="bSelected">true, if the lection should be selected; false for unselected.</param>
        public void SetLectionSelected(int iLectionNumber, bool bSelected)
        {
            // The movie receives the lection number and the selected state as two positional
            // arguments.
            string strFunctionName = "SetLectionSelected";
            CSharp2FlashParam[] oParams = new CSharp2FlashParam[]{
                    new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iLectionNumber),
                    new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, bSelected)
                };
            this.SendFlashCall(strFunctionName, oParams);
        }
        
        /// <summary>
        /// Sets the images and the lection-numbers for a lection at a given position in the PensumSelection.
        /// </summary>
        /// <param name="aLections">stronglytyped array with lection-data</param>
        /// <returns>callback-string from AS2.</returns>
        public string SetLectionPictures(params PensumSelectionLectionData[] aLections)
        {
            // Each lection is sent in its own call, in array order. An empty array sends nothing
            // and returns "".
            foreach (PensumSelectionLectionData oLection in aLections)
            {
                string strFunctionName = "SetLectionNumberAndImage";
                CSharp2FlashParam[] oParams = new CSharp2FlashParam[]{
                    new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, oLection.ImagePath),
                    new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, oLection.Lectionnumber),
                    new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, oLection.Position)
                };
                string strReturnString = this.SendComplexFlashCall(strFunctionName, oParams); //Ergebnis vom Flash wurde empfangen

                // An empty reply stops the loop, and the lections after it are not sent. The
                // method returns null on that first empty reply and "" when every reply is
                // non-empty.
                if (strReturnString == "")
                {
                    return null;
                }
            }
            return "";
        }

        /// <summary>
        /// Sets the selected lections in the top circle in overlay.
        /// </summary>
        /// <param name="iSelectedLectionArray">Simple array from type integer with the 5 selected lection.</param>
        /// <remarks>0 should be empty</remarks>
        public void SetSelectionOverview(params int[] iSelectedLectionArray)
        {
            // Exactly five numbers are always sent. Missing places are padded with 0 and anything
            // past the fifth is ignored. For example, arguments 3 and 8 become 3, 8, 0, 0, 0.
            CSharp2FlashParam[] oParams = new CSharp2FlashParam[]{
                    new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iSelectedLectionArray.Length > 0 ? iSelectedLectionArray[0] : 0),
                    new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iSelectedLectionArray.Length > 1 ? iSelectedLectionArray[1] : 0),
                    new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iSelectedLectionArray.Length > 2 ? iSelectedLectionArray[2] : 0),
                    new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iSelectedLectionArray.Length > 3 ? iSelectedLectionArray[3] : 0),
                    new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iSelectedLectionArray.Length > 4 ? iSelectedLectionArray[4] : 0) 
                };

            this.SendFlashCall("SetSelectionOverview", oParams);
        }

        /// <summary>
        /// Moves the displayed selection of lections to the position iStartLection forward.
        /// </summary>
        /// <param name="iNumberTopLektion">The lection, where the selection should start to display.</param>
        public void MovePensumSelektionTo(int iNumberTopLektion)
        {
            //Correction, because if a teacher overwrittes the first lectionnumber (standardvalue is 1), all the lectionscalculations are equally wrong.
            iNumberTopLektion -= DataContainer.Instance.FirstLectionNumber - 1;

            // By this point the number has been shifted so the movie gets a position counted from
            // 1. With FirstLectionNumber 5, lection 7 is sent as 7 - (5 - 1) = 3. With the default
            // of 1 it is unchanged.
            string strFunctionName = "MovePensumSelektionTo";
            CSharp2FlashParam[] oParams = new CSharp2FlashParam[]{
                    new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iNumberTopLektion)
                };
            this.SendFlashCall(strFunctionName, oParams);
        }

        /// <summary>
        /// Sets the length of the lection-"bar".
        /// </summary>
        /// <param name="iNumberOfLection">Length of the selection-"bar".</param>
        public string SetFilmstripLength(int iNumberOfLection)
        {
            string strFunctionName = "SetFilmstripLength";
            CSharp2FlashParam[] oParams = new CSharp2FlashParam[] 
            { 
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iNumberOfLection) 
            };
            // An empty reply is turned into null and any other reply is returned as it is, so
            // callers can test for null.
            string strReturnString = this.SendFlashCall(strFunctionName, oParams); //Ergebnis vom Flash wurde empfangen

            if (strReturnString == "")
            {
                return null;
            }
            else
            {
                return strReturnString;
            }
            
        }

        /// <summary>
        /// Enables or disables the selection animations in the flash control.
        /// </summary>
        /// <param name="bEnabled">true for enabled, false for disabled.</param>
        public string SetEnabled(bool bEnabled)
        {
            string oFunctionName = "SetEnabled";
            CSharp2FlashParam[] oParams = new CSharp2FlashParam[] 
            { 
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bEnabled)
            };
            // The movie's reply is passed back to the caller. PensumSelectionEnable ignores it.
            return this.SendComplexFlashCall(oFunctionName, oParams);
        }

        /// <summary>
        /// Tells the flash control whether the mouse is over it.
        /// </summary>
        /// <param name="bMouseOver"></param>
        public void SetMouseIsOver(bool bMouseOver)
        {
            string oFunctionName = "SetMouseIsOver";
            CSharp2FlashParam[] oParams = new CSharp2FlashParam[] 
            { 
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bMouseOver)
            };
            // Unlike SetEnabled, the movie's reply here is thrown away.
            this.SendComplexFlashCall(oFunctionName, oParams);
        }
        

        #endregion

        #region get/set-functions

        /// <summary>
        /// An array containing the lections selected for the pensum.
        /// </summary>
        public System.Array SelectedLections
        {
            // The property only stores the array reference. It does not copy it, and it sends
            // nothing to the movie.
            get { return m_oSelectedLections; }
            set { m_oSelectedLections = value; }
        }

        /// <summary>
        /// An array containing the currently displayed lection images in the pensum selection.
        /// </summary>
        public System.Array DisplayedLectionImages
        {
            get { return m_oDisplayedLectionImages; }
            set { m_oDisplayedLectionImages = value; }
        }

        #endregion

        #region delegates

        /// <summary>
        /// Selected lection EventHandler
        /// </summary>
        public delegate void FLLectionSelectedEventHandler(object sender, FLLectionSelectionEventArgs e);

        /// <summary>
        /// Unselected lection EventHandler
        /// </summary>
        public delegate void FLLectionUnselectedEventHandler(object sender, FLLectionSelectionEventArgs e);

        /// <summary>
        /// Lection selection increment EventHandler
        /// </summary>
        public delegate void FLLectionSelectionIncrementEventHandler(object sender, EventArgs e);
        
        /// <summary>
        /// Lection selection decrement EventHandler
        /// </summary>
        public delegate void FLLectionSelectionDecrementEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Circle click EventHandler.
        /// </summary>
        public delegate void FLCircleClickEventHandler(object sender, FLCircleClickEventArgs e);

        #endregion

        
    }
}
