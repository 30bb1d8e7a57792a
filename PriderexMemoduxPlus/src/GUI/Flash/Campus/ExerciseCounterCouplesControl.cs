/*
 * Hosts the counter-couples matching exercise as an embedded Flash movie and links it to C# in
 * both directions. The constructor loads the movie. After that, the movie reports user actions
 * through FlashCall, which turns the action names "end", "dropWord" and "removeWord" into the
 * three public events. The host sends data back through the public methods. Each one forwards its
 * arguments as typed parameters to a named function in the movie: the current word, the lesson
 * text, the three subject headings, the progress counter, the answer sound or the assignment state
 * of a drop target.
 */
#region

using System;
using System.ComponentModel;
using System.Collections.Generic;
using Priderex.MemoduxPlus.GUI.Events;

#endregion

namespace Priderex.MemoduxPlus.GUI.Flash.Campus{
	/// <summary>
	/// Summary description for ExerciseCounterCouplesControl.
	/// </summary>
	public class ExerciseCounterCouplesControl : ContentControl{
		#region Events

		/// <summary>
		/// Event-delegate for FLLessonEndClick.
		/// </summary>
		public delegate void FLLessonEndClickEventHandler(object sender, FLLessonEndClickEventArgs e);

		/// <summary>
		/// Eventhandler for FLLessonEndClick.
		/// </summary>
		public event FLLessonEndClickEventHandler FLLessonEndClick;

		/// <summary>
		/// Event-delegate for FLDropWord.
		/// </summary>
		public delegate void FLDropWordEventHandler(object sender, FLDropWordEventArgs e);

		/// <summary>
		/// Eventhandler for FLDropWord.
		/// </summary>
		public event FLDropWordEventHandler FLDropWord;

		/// <summary>
		/// Event-delegate for FLRemoveWord.
		/// </summary>
		public delegate void FLRemoveWordEventHandler(object sender, FLParameterisedClickEventArgs e);

		/// <summary>
		/// Eventhandler for FLRemoveWord.
		/// </summary>
		public event FLRemoveWordEventHandler FLRemoveWord;

		#endregion

		#region Construction and Destruction

		/// <summary>
		/// ExerciseCounterCouples.
		/// </summary>
		public ExerciseCounterCouplesControl(){
			InitializeComponent();
			// The movie path is the inherited FlashFilePath with the campus subfolder and file
			// name appended, so it follows any change to the base path.
			this.AXShockwaveFlash.FlashProperty_Movie = this.FlashFilePath+"campus//ExerciseCounterCouples.swf";
		}

		#endregion

		#region Communication with define FlashCalls

		/// <summary>
		/// If an action in the Flash-Exercise is performed its reported to csharp.
		/// </summary>
		/// <param name="strAreaName">Name of the Action-Area: button, submit, ...</param>
		/// <param name="strClassName">Name of the Class: button, ...</param>
		/// <param name="strAction">Action of the Class</param>
		/// <param name="strParameterList">Array of Parameters</param>
		public override void FlashCall(string strAreaName,
		                               string strClassName,
		                               string strAction,
		                               List<string> strParameterList){
			// Rückgabe des Namens des Bereiches der Flash-Anwendung mit dem interagiert wird.
			if (strAction == "end" && FLLessonEndClick != null){
				// Dispatch looks only at strAction. Each branch runs only when its event has a
				// subscriber, so an unknown action, or one nobody listens to, has no effect. For
				// "end" the area and class names are passed on to the handler.
				this.FLLessonEndClick(this, new FLLessonEndClickEventArgs(strAreaName, strClassName));
			}else if (strAction == "dropWord" && FLDropWord != null){
				// The drop parameters are read by position: index 0 and index 2 are passed
				// through, and index 1 is the correctness flag, so the list needs at least three
				// entries.
				bool IsCorrect = false;
				// Only the exact text "true" marks the drop as correct; "True", "1" or any other
				// value leaves it false.
				if (strParameterList.ToArray()[1] == "true"){
					IsCorrect = true;
				}
				// The fourth argument of the event data is always null for a drop.
				this.FLDropWord(this, new FLDropWordEventArgs(strParameterList.ToArray()[0], IsCorrect, strParameterList.ToArray()[2], null));
			}else if (strAction == "removeWord" && FLRemoveWord != null){
				// A removal carries two positional parameters, passed on as the last two
				// constructor arguments while the area and class names stay empty.
				this.FLRemoveWord(this, new FLParameterisedClickEventArgs(string.Empty, string.Empty, strParameterList[0], strParameterList[1]));
			}
		}

		/// <summary>
		/// PlayAnswerStateSound.
		/// </summary>
		/// <param name="bRight"></param>
		public void PlayAnswerStateSound(bool bRight){
			// The flag is sent as a boolean parameter, not as text, through the same complex call
			// variant that SetAssignmentStatus uses.
			this.SendComplexFlashCall("PlayAnswerStateSound",
			                          new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN, bRight) );
		}

		/// <summary>
		/// DisplayWord.
		/// </summary>
		/// <param name="strWord">string</param>
		public void DisplayWord(string strWord){
			this.SendFlashCall("DisplayWord",
			                   new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strWord) );
		}

		/// <summary>
		/// FillLessonText.
		/// </summary>
		/// <param name="strLessonText">string</param>
		public void FillLessonText(string strLessonText){
			this.SendFlashCall("FillLessonText",
			                   new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strLessonText) );
		}

		/// <summary>
		/// FillSubjects.
		/// </summary>
		/// <param name="strSubject1">string</param>
		/// <param name="strSubject2">string</param>
		/// <param name="strSubject3">string</param>
		public void FillSubjects(string strSubject1, string strSubject2, string strSubject3){
			this.SendFlashCall("FillSubjects",
			                   new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strSubject1),
			                   new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strSubject2),
			                   new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strSubject3));
		}

        /// <summary>
        /// DisplayVocNumber.
        /// </summary>
        /// <param name="iVocNumber">int</param>
		/// <param name="iTotalNumber">int</param>
        public void DisplayVocNumber(int iVocNumber, int iTotalNumber)
        {
            // Both numbers are turned into text by concatenating them with an empty string before
            // sending, so 3 and 20 arrive in the movie as "3" and "20".
            this.SendFlashCall("DisplayVocNumber",
                               new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, "" + iVocNumber ),
							   new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, "" + iTotalNumber));
        }
		
		/// <summary>
		/// SetAssignmentStatus.
		/// </summary>
		/// <param name="strDropTarget">string</param>
		/// <param name="oWordList">List of refernces with range (0..23)</param>
		/// <param name="oAssignmentStatusList">List of values "0", "1" or "-1".</param>
		public void SetAssignmentStatus(string strDropTarget, List<string> oWordList, List<string> oAssignmentStatusList){
			// Both lists are copied into arrays and sent as array parameters in a single call,
			// together with the name of the drop target.
			this.SendComplexFlashCall("SetAssignmentStatus",
			                          new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strDropTarget),
			                          new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, oWordList.ToArray()),
			                          new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, oAssignmentStatusList.ToArray()));
		}		
		
		#endregion
		#region Clean Up Resources

		/// <summary>
		/// Clean up resources.
		/// </summary>
		protected override void Dispose(bool disposing){
			// The container exists only after InitializeComponent has run, so it is disposed only
			// on explicit disposal and when set; the base class then releases the rest.
			if (disposing && (components != null)){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		#region Component Designer generated code

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required for Windows.Forms Class composition
		/// </summary>
		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		#endregion
	}
}
