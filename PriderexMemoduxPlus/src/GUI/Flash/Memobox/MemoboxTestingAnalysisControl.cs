/*
 * Hosts the MemoboxTestingAnalysis.swf results movie and links it in both directions. Calls from
 * the movie arrive in FlashCall, where the "end" action is raised as FLLessonEndClick, carrying
 * the area and class names. In the other direction, DisplayAnalysis packs the review counts and a
 * title into typed parameters and pushes them to the movie through SendFlashCall. A caller shows
 * results with DisplayAnalysis and learns through FLLessonEndClick when the user ends the screen.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Priderex.MemoduxPlus.Tools;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Memobox
{
    /// <summary>
    /// A user control for displaying the Flash movie "MemoboxTestingAnalysis.swf".
    /// </summary>
    public partial class MemoboxTestingAnalysisControl : ContentControl
    {
        public delegate void FLLessonEndClickEventHandler(object sender, FLLessonEndClickEventArgs e);

        #region EVENTS
        /// <summary>
        /// A plain field-like event, unlike the explicit accessors in the sibling controls.
        /// FlashCall still tests it for null, because it is null while nobody is subscribed.
        /// </summary>
        public event FLLessonEndClickEventHandler FLLessonEndClick;
        #endregion
        
        
        #region CONSTRUCTORS
        /// <summary>
        /// Initializes a new instance of the MemoboxTestingAnalysisControl class.
        /// The Flash movie Memobox\MemoboxTestingAnalysis.swf is loaded from the Flash file path.
        /// </summary>
        public MemoboxTestingAnalysisControl()
        {
            InitializeComponent();
            // The path includes the Memobox subfolder, joined with an escaped backslash, so
            // FlashFilePath must end in a separator.
            this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Memobox\\MemoboxTestingAnalysis.swf";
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
        public override void FlashCall(string strAreaName, string strClassName,
            string strAction, List<string> strParameterList)
        {
            if (strAction == "end")
            {
                if (FLLessonEndClick != null)
                {
                	FLLessonEndClick(this, new FLLessonEndClickEventArgs(strAreaName, strClassName));
                }
            }
        }

        /// <summary>
        /// Displays analysis
        /// </summary>
        /// <param name="iRightAnswers">the number of vocables which were learned correctly</param>
        /// <param name="iWrongVocables">the number of wrong answers while learning the vocables</param>
        /// <param name="iNotArrangedVocables">the number of vocables which were added to the memobox, but the user didn't arrange any fact</param>
        /// <param name="iVocablesInMemobox">the number of vocables which are in the memobox now, after the training was finished</param>
        /// <param name="strSeries">the name of the series these vocables are from</param>
        /// <param name="iLektionArray">the lections these vocables are from</param>
        public void DisplayAnalysis(int iRightAnswers, int iWrongVocables, int iNotArrangedVocables, int iVocablesInMemobox, string strSeries, params int[] iLektionArray)
        {
            // The title is the series name with a fixed suffix. For example, a series "Green"
            // gives "Green - Memobox".
            string strTitle = strSeries + " - Memobox";

            // The title is sent as a STRING parameter and the four counts as NUMBER parameters, in
            // the order title, right, wrong, not arranged, in memobox. The parameters carry only a
            // type and a value, with no name, so keep this order when changing the call.
            SendFlashCall("DisplayAnalysis",
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strTitle),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iRightAnswers),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iWrongVocables),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iNotArrangedVocables),
                new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iVocablesInMemobox)
                );
        }
        #endregion

    }
}
