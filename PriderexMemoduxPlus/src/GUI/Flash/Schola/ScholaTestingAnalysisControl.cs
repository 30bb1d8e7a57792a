/*
 * Wraps the Flash movie that shows a test result summary. DisplayAnalysis sends the counts and a
 * lesson title into the movie, and the movie's "end" action is raised as FLLessonEndClick.
 */
using System;
using Priderex.MemoduxPlus.GUI.Events;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Priderex.MemoduxPlus.GUI.Flash.Schola
{
	/// <summary>
	/// Summary description for ScholaTestingAnalysisControl.
	/// </summary>
    public class ScholaTestingAnalysisControl : ContentControl
	{
		#region attributes
		private System.ComponentModel.IContainer components;
		#endregion 

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		public ScholaTestingAnalysisControl()
		{
			InitializeComponent();
			this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Schola\\ScholaTestingAnalysis.swf";
		}

        #region events

        #region LessonEnd
        public delegate void FLLessonEndClickEventHandler(System.Object sender, FLLessonEndClickEventArgs e);
        public event FLLessonEndClickEventHandler FLLessonEndClick;
        #endregion

        public override void FlashCall(String strAreaName, String strClassName, String strAction, List<String> strParameterList)
		{
			// Only the action "end" is handled; every other action from this movie is ignored.
			if (strAction == "end")
			{
				if (FLLessonEndClick != null)
				{
					FLLessonEndClick(this, new Events.FLLessonEndClickEventArgs(strAreaName, strClassName));
				}
			}
		}
		#endregion

		#region CALLS TO FLASH
			/// <summary>
			/// Builds the title from the lesson numbers in the order they are passed: one lesson
			/// gives "Lektion 3", and several give "Lektionen 2, 4, 5". The title is sent first,
			/// followed by right answers, wrong vocables, not arranged vocables and vocables in the
			/// memobox, all typed as NUMBER.
			/// </summary>
			public void DisplayAnalysis ( int iRightAnswers, int iWrongVocables, int iNotArrangedVocables, int iVocablesInMemobox, params int[] iLektionArray )
			{
				String strLektionTitle = "";

				if (iLektionArray.Length == 1)
					strLektionTitle = "Lektion " + iLektionArray[0];
				else
				{
					strLektionTitle = "Lektionen " + iLektionArray[0];
					for (int i=1 ; i<iLektionArray.Length ; i++)
						strLektionTitle += ", " + iLektionArray[i];
				}

				SendFlashCall("DisplayAnalysis", 
					new CSharp2FlashParam (CSharp2FlashParam.ParamType.STRING, strLektionTitle), 
					new CSharp2FlashParam (CSharp2FlashParam.ParamType.NUMBER, iRightAnswers), 
					new CSharp2FlashParam (CSharp2FlashParam.ParamType.NUMBER, iWrongVocables), 
					new CSharp2FlashParam (CSharp2FlashParam.ParamType.NUMBER, iNotArrangedVocables), 
					new CSharp2FlashParam (CSharp2FlashParam.ParamType.NUMBER, iVocablesInMemobox));
			}
		#endregion

	}
}
