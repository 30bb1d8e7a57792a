/*
 * Connects a Flash selection movie to .NET events in both directions. Calls from the movie arrive
 * in FlashCall, which turns "startLesson" into FLStartLessonParameterisedClick with three
 * parameters and "end" into FLLessonBackClick. In the other direction, FillSelectionList,
 * SetInstruction and SetHeader each pack their values into a CSharp2FlashParam array and send it
 * under a fixed message name. The movie file is set once, in the constructor.
 */
using System.Collections.Generic;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Campus
{
    public partial class SelectCounterCouplesControl : ContentControl
    {
        /// <summary>
        /// delegate for the FLEnd event
        /// </summary>
        public delegate void FLLessonEndClickEventHandler(object sender, FLLessonEndClickEventArgs e);

        /// <summary>
        /// Event raised, if the lesson was ended in the flash menu
        /// </summary>
        public event FLLessonEndClickEventHandler FLLessonBackClick;

        /// <summary>
        /// delegate for the LessonClick event
        /// </summary>
        public delegate void FLStartLessonParameterisedClickEventHandler(object sender, FLParameterisedClickEventArgs e);

        /// <summary>
        /// Event raised, if a lection/lesson was clicked in the flash menu
        /// </summary>
        public event FLStartLessonParameterisedClickEventHandler FLStartLessonParameterisedClick;

        /// <summary>
        /// Standard c'tor
        /// </summary>
        public SelectCounterCouplesControl()
        {
            InitializeComponent();
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "campus//SelectCounterCouples.swf";
        }

        /// <summary>
        /// a flashcall arrived; debug its string and notify the listeners with an event
        /// </summary>
        /// <param name="strAreaName">area</param>
        /// <param name="strClassName">class</param>
        /// <param name="strAction">action</param>
        /// <param name="strParameterList">list of strings (parameters)</param>
        public override void FlashCall(string strAreaName, string strClassName, string strAction,List<string> strParameterList)
        {
            //start
            if (strAction == "startLesson")
            {
                if (FLStartLessonParameterisedClick != null)
                {
                    // Takes exactly the first three entries of the parameter list in order,
                    // together with area and class. A list shorter than three throws
                    // ArgumentOutOfRangeException, and any further entries are dropped. Nothing is
                    // raised when there is no subscriber.
                    this.FLStartLessonParameterisedClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, strParameterList[0], strParameterList[1], strParameterList[2]));
                }
            }
            //closeClick
            if (strAction == "end")
            {
                if (FLLessonBackClick != null)
                {
                    // Only area and class are passed on; any parameters of the end call are not
                    // used.
                    this.FLLessonBackClick(this, new FLLessonEndClickEventArgs(strAreaName,strClassName));
                }
            }
        }

        /// <summary>
        /// fill the current selection with the entries of the given list;
        /// if list is empty, current selection will be deleted
        /// </summary>
        /// <param name="oSelectionList">List containing selection</param>
        public void FillSelectionList(List<string> oSelectionList)
        {
            string strMessage = "FillSelectionList";
            CSharp2FlashParam[] oParamList = new CSharp2FlashParam[1];
            // The whole list becomes one STRING parameter holding an array and is sent with
            // SendComplexFlashCall, unlike the single-string setters below. An empty list sends an
            // empty array, and a null list throws at ToArray.
            oParamList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, oSelectionList.ToArray());

            this.SendComplexFlashCall(strMessage, oParamList);
        }

        /// <summary>
        /// replace instruction in flash menu
        /// </summary>
        /// <param name="strInstruction">replacing string</param>
        internal void SetInstruction(string strInstruction)
        {
            string strMessage = "SetInstruction";
            CSharp2FlashParam[] oParamList = new CSharp2FlashParam[1];
            // SetInstruction and SetHeader follow one pattern: a single STRING parameter sent with
            // SendFlashCall, differing only in the message name, so another text field would copy
            // this shape under a new name.
            oParamList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strInstruction);

            this.SendFlashCall(strMessage, oParamList);
        }

        /// <summary>
        /// replaces header in flash menu
        /// </summary>
        /// <param name="strHeader">replacing string</param>
        internal void SetHeader(string strHeader)
        {
            string strMessage = "SetHeader";
            CSharp2FlashParam[] oParamList = new CSharp2FlashParam[1];
            oParamList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strHeader);

            this.SendFlashCall(strMessage, oParamList);
        }
    }
}
