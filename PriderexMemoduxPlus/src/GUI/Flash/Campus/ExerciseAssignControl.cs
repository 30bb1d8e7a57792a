/*
 * Hosts the assignment exercise movie: the constructor loads its movie file, FlashCall raises an
 * end event or a dropped-word event built from the movie's parameter list, and the public methods
 * send the word, lesson text, three categories, counters, answer sounds and assignment status to
 * the movie. Outgoing calls build ordered typed parameter arrays for the base class's send
 * methods, so names and order must match the movie's functions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Campus
{
  public class ExerciseAssignControl : ContentControl
  {
    #region Delegates

    public delegate void FLLessonEndClickEventHandler(object sender, FLLessonEndClickEventArgs e);
    public delegate void FLDropWordEventHandler(object sender, FLDropWordEventArgs e);

    #endregion

    #region EventHandler

    public event FLLessonEndClickEventHandler FLLessonEndClick;
    public event FLDropWordEventHandler FLDropWord;

    #endregion

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Only the designer container created in InitializeComponent is disposed here, before the base
    /// class does its own cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
    #endregion

    #region Construction / Destruction

    public ExerciseAssignControl()
      : base()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      // The movie is loaded after InitializeComponent, relative to the base class's FlashFilePath.
      AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "campus//ExerciseAssign.swf";

    }
    #endregion

    #region FlashCall-Handler

    /// <summary>
    /// Actions are compared exactly and case-sensitively. Unknown actions, and actions without
    /// subscribers, are dropped.
    /// </summary>
    public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
    {
      if (strAction == "end" && FLLessonEndClick != null)
      { // Flash ruft END auf
        this.FLLessonEndClick(this, new FLLessonEndClickEventArgs(strAreaName, strClassName));
      }
      else if (strAction == "dropWord" && FLDropWord != null)
      {
        // Only the exact lowercase string "true" in the second entry sets the flag; "True" or "1"
        // leaves it false.
        bool bExitsWord = false;
        if(strParameterList.ToArray()[1] == "true")
          bExitsWord = true;

        // The list needs at least three entries. The first entry, the flag and the third entry
        // pass through, and everything from index 3 on becomes the trailing array. For example,
        // [w, true, c, a, b] gives w, true, c and [a, b]; with exactly three entries the array is
        // empty.
        this.FLDropWord(this, new FLDropWordEventArgs(strParameterList.ToArray()[0], bExitsWord, strParameterList.ToArray()[2], strParameterList.GetRange(3, strParameterList.Count - 3).ToArray()));
      }
    }

    #endregion

    #region FlashCall

    /// <summary>
    /// The boolean is sent through SendComplexFlashCall, unlike the other outgoing calls of this
    /// control.
    /// </summary>
    public void PlayAnswerStateSound(bool bRight)
    {
      string strFunctionName = "PlayAnswerStateSound";
      CSharp2FlashParam[] arParameter = new CSharp2FlashParam[]
      { 
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.BOOLEAN,bRight),
      };

      SendComplexFlashCall(strFunctionName, arParameter);
    }

    public void DisplayWord(string strWord)
    {
      string strFunctionName = "DisplayWord";
      CSharp2FlashParam[] arParameter = new CSharp2FlashParam[]
      {
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING,strWord)
      };
      SendFlashCall(strFunctionName, arParameter);
    }

    public void FillLessonText(string strLessonText)
    {
      string strFunctionName = "FillLessonText";
      CSharp2FlashParam[] arParameter = new CSharp2FlashParam[]
      {
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING,strLessonText),
      };
      SendFlashCall(strFunctionName, arParameter);
    }

    public void FillSubjects(string strSubject1, string strSubject2, string strSubject3)
    {
      string strFunctionName = "FillSubjects";
      CSharp2FlashParam[] arParameter = new CSharp2FlashParam[]
      {
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING,strSubject1),
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING,strSubject2),
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING,strSubject3)
      };
      SendFlashCall(strFunctionName, arParameter);
    }

    /// <summary>
    /// Both counters are converted to strings rather than sent as numbers, so 3 of 20 goes out as
    /// "3" and "20".
    /// </summary>
    public void DisplayVocNumber(int iVocNumber, int iTotalNumber)
    {
      string strFunctionName = "DisplayVocNumber";
      CSharp2FlashParam[] arParameter = new CSharp2FlashParam[]
      {
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING,iVocNumber.ToString()),
        new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, iTotalNumber.ToString())
      };
      SendFlashCall(strFunctionName, arParameter);
    }

    /// <summary>
    /// The array holds the drop target at index 0, followed by each status in list order, so two
    /// statuses give three parameters. An empty list sends only the target.
    /// </summary>
    public void SetAssignmentStatus(string strDropTarget, List<string> oAssignmentStatusList)
    {
      CSharp2FlashParam[] arParameter = new CSharp2FlashParam[oAssignmentStatusList.Count + 1];
      arParameter[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strDropTarget); 

      for (int i=0; i<oAssignmentStatusList.Count; i++)
      {
        arParameter[i+1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, oAssignmentStatusList[i]);
      }
      SendFlashCall("SetAssignmentStatus", arParameter);
    }
    #endregion
  }
}
