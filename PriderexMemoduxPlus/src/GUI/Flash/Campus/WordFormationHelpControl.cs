/*
 * Hosts a Flash movie that shows a help frame and passes its close request on as a .NET event. The
 * constructor loads the movie from the campus folder under FlashFilePath. DisplayHelp pushes a
 * headline, a word and its translation into the movie as three string parameters. FlashCall turns
 * the movie's "close" action into FLCloseClick.
 */
using System.Collections.Generic;
using System;

namespace Priderex.MemoduxPlus.GUI.Flash.Campus
{
    /// <summary>
    /// Help frame showing a headline, a word and its translation
    /// </summary>
    public partial class WordFormationHelpControl : ContentControl
    {
        /// <summary>
        /// delegate for the CloseButtonClick event
        /// </summary>
        public delegate void FLCloseClickEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Event raised, if a close button was clicked
        /// </summary>
        public event FLCloseClickEventHandler FLCloseClick;

        /// <summary>
        /// Standard c'tor
        /// </summary>
        public WordFormationHelpControl()
        {
            InitializeComponent();
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "campus//WordFormationHelp.swf";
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
            // closeClick
            if (strAction == "close")
            {
                // Any other action, and the area, class and parameter list of every call, are
                // ignored; with no subscriber the close request is dropped.
                if (FLCloseClick != null)
                {
                    FLCloseClick(this,new EventArgs());
                }
            }
        }

        /// <summary>
        /// display the given informations in the help frame
        /// </summary>
        /// <param name="strHeadline">headline on top</param>
        /// <param name="strWord">word</param>
        /// <param name="strTranslation">translation</param>
        public void DisplayHelp(string strHeadline, string strWord, string strTranslation)
        {
            string strMessage = "DisplayHelp";
            // Parameter positions are fixed, with the headline at 0, the word at 1 and the
            // translation at 2, each sent as a STRING through SendFlashCall under the DisplayHelp
            // message name.
            CSharp2FlashParam[] oParamList = new CSharp2FlashParam[3];
            oParamList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strHeadline);
            oParamList[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strWord);
            oParamList[2] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTranslation);

            this.SendFlashCall(strMessage, oParamList);
        }
    }
}
