/*
 * Hosts the grammar practice Flash movie, turns the movie's action strings into .NET events and
 * sends question data and inflection tables back to it. Outgoing calls pack their arguments into a
 * CSharp2FlashParam array, and each value's slot index fixes its meaning. Incoming calls arrive at
 * FlashCall, which matches the action name exactly and raises at most one event. Unknown actions,
 * and actions with no subscriber, are dropped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;
using Priderex.MemoduxPlus.Tools;
using System.ComponentModel;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{ 
	public class GrammarLearningControl : ContentControl
	{
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose; it stays null if
        /// InitializeComponent never ran.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Only this event carries data: the area and class names of the call. The other four pass
        /// an empty EventArgs.
        /// </summary>
        public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;
        public event FLLessonShowExtFormClickEventHandler FLLessonShowExtFormClick;
        public event FLLessonNextClickEventHandler FLLessonNextClick;
        public event FLLessonPreviousClickEventHandler FLLessonPreviousClick;
        public event FLLessonPauseClickEventHandler FLLessonPauseClick;

        public GrammarLearningControl()
        {
            // Runs before the movie path is set; it only creates the container and sets the
            // scaling mode.
            InitializeComponent();

            // -- videocontrol properties --
            // <FlashProperty_Movie>
            // Path and name of the video file, which should be played
            // </FlashProperty_Movie>
            AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + @"schola//GrammarLearning.swf";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check keeps Dispose from failing when no container was created. When
            // disposing is false, only the base class is cleaned up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
        public delegate void FLLessonShowExtFormClickEventHandler(object sender, EventArgs e);
        public delegate void FLLessonNextClickEventHandler(object sender, EventArgs e);
        public delegate void FLLessonPreviousClickEventHandler(object sender, EventArgs e);
        public delegate void FLLessonPauseClickEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Comparisons are case-sensitive, so "Back" would match nothing. strParameterList is never
        /// read here.
        /// </summary>
        public override void FlashCall(string strAreaName, string strClassName,
            string strAction, List<string> strParameterList)
        {
            if (strAction == "navForward")
            {
                // Raising an event that has no subscribers would throw NullReferenceException, so
                // every branch checks for subscribers first.
                if (FLNavigateForwardClick != null)
                {
                    FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName,
                        strClassName));
                }
            }
            else if (strAction == "back")
            {
                if (FLLessonPreviousClick != null)
                {
                    FLLessonPreviousClick(this, new EventArgs());
                }
            }
            else if (strAction == "forward")
            {
                if (FLLessonNextClick != null)
                {
                    FLLessonNextClick(this, new EventArgs());
                }
            }
            else if (strAction == "pause")
            {
                if (FLLessonPauseClick != null)
                {
                    FLLessonPauseClick(this, new EventArgs());
                }
            }
            else if (strAction == "ShowExtForm")
            {
                if (FLLessonShowExtFormClick != null)
                {
                    FLLessonShowExtFormClick(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Uses eight fixed slots: form value, forms and adverb strings, then the has-adverb flag,
        /// the adverb colour, the has-extra-form flag, and the current and maximum form counts as
        /// numbers. For example, 2 and 5 mean the second of five forms.
        /// </summary>
        public void DisplayQuestion(string strFlectionValue, string strForms,
            string strAdverb, bool bHasAdverb, string strAdverbColor, bool bHasExtForm, int iCurrentFormCount, int iMaxFormCount)
		{
			string strFlashMethod = "DisplayQuestion";
			CSharp2FlashParam[] oFlashParameterList = new CSharp2FlashParam[8];
            oFlashParameterList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strFlectionValue);
			oFlashParameterList[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strForms);
			oFlashParameterList[2] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strAdverb);
			oFlashParameterList[3] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bHasAdverb);
            oFlashParameterList[4] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strAdverbColor);
            oFlashParameterList[5] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bHasExtForm);
            oFlashParameterList[6] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iCurrentFormCount);
            oFlashParameterList[7] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMaxFormCount);
            SendComplexFlashCall(strFlashMethod, oFlashParameterList);
        }

        /// <summary>
        /// Slots 0 and 1 hold the two flags. Each table then takes three slots: cell array, tab
        /// name and column widths. Fourteen slots leave room for four tables, so callers must pass
        /// at most four tab names, each with a matching table and width entry.
        /// </summary>
        public void DisplayTabs(bool bHasTabPages, bool bIsExtForm, List<string[]> oColWidthList,
            List<string> oTabNames, List<string[][]> oTabArrayList)
		{
			CSharp2FlashParam[] oFlashParameterList = new CSharp2FlashParam[14];
            oFlashParameterList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bHasTabPages);
			oFlashParameterList[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bIsExtForm);
			// Single-table case: only the first table and the first width list are sent, with an
			// empty tab name in slot 3. Slots 5 to 13 stay null.
			if (!bHasTabPages && oTabArrayList.Count > 0)
			{
				oFlashParameterList[2] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, oTabArrayList[0]);
				oFlashParameterList[3] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, "");
                oFlashParameterList[4] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, oColWidthList[0]);
			}
			else
			{
				// Tab i fills slots 2+3i to 4+3i. Tab 0 uses 2, 3 and 4, and tab 3 uses 11, 12 and
				// 13. If there are no tab pages and no tables, this loop still runs over
				// oTabNames.
				for (int i = 0; i < oTabNames.Count; i++)
				{
					oFlashParameterList[2+3*i] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, oTabArrayList[i]);
					oFlashParameterList[3+3*i] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, oTabNames[i]);
                    oFlashParameterList[4 + 3 * i] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, oColWidthList[i]);
				}
			}
            SendComplexFlashCall("DisplayTabs", oFlashParameterList);
        }
        /// <summary>
        /// Sends an empty parameter list through SendFlashCall rather than SendComplexFlashCall.
        /// </summary>
        public void SetAndDisablePause()
        {
            CSharp2FlashParam[] oFlashParameterList = new CSharp2FlashParam[0];
            SendFlashCall("SetAndDisablePause", oFlashParameterList);
        }
	}
}
