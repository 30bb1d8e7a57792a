/*
 * Hosts the Flash movie for choosing how many forms to practise. Calls from the movie become three
 * events by action name: start carries the chosen value, navForward a navigation target and end a
 * target to go back to. The public methods work the other way and push the current number, the
 * slider range and a header text into the movie.
 */
using System.ComponentModel;
using Priderex.MemoduxPlus.GUI.Events;
using System.Collections.Generic;

namespace Priderex.MemoduxPlus.GUI.Flash.Campus
{
  /// <summary>
  /// Summary description for SelectFormCountControl.
  /// </summary>
  public class SelectFormCountControl : ContentControl
  {
    #region Delegates and events

    public delegate void FLStartClickEventHandler(object sender, FLParameterisedClickEventArgs e);
    public event FLStartClickEventHandler FLStartClick;
    public delegate void FLNavigateForwardClickEventHandler(object sender, FLNavigateForwardClickEventArgs e);
    public event FLNavigateForwardClickEventHandler FLNavigateForwardClick;
    public delegate void FLLessonEndClickEventHandler(object sender, FLLessonEndClickEventArgs e);
    public event FLLessonEndClickEventHandler FLLessonBackClick;

    #endregion

    #region Constructors and init stuff
    
    public SelectFormCountControl() : base()
    {
      // Required for designer support.
      InitializeComponent();

      // The movie path is relative to the shared Flash folder, in its Campus subfolder.
      AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Campus\\SelectFormCount.swf";  

    }
    #endregion

    public override void FlashCall(string strAreaName, string strClassName, string strAction, List<string> strParameterList)
    {
      // Each check also needs a subscriber; an action with no handler attached falls through the
      // remaining checks and is dropped.
      if (strAction == "start" && this.FLStartClick != null)
      {
        // Only the first parameter is passed on, wrapped in a one-element array, so the movie must
        // send at least one.
        this.FLStartClick(this, new FLParameterisedClickEventArgs(strAreaName, strClassName, new string[] { strParameterList[0] }));
      }
      else
      {
        if (strAction == "navForward" && this.FLNavigateForwardClick != null)
        {
          this.FLNavigateForwardClick(this, new FLNavigateForwardClickEventArgs(strAreaName, strClassName));
        }
        else
        {
          if (strAction == "end" && this.FLLessonBackClick != null)
          {
            // The end action is reported through FLLessonBackClick with lesson-end arguments,
            // giving the handler the area and class to return to.
            this.FLLessonBackClick(this, new FLLessonEndClickEventArgs(strAreaName, strClassName));
          }
        }
      }
    }

    ///<summary>Sets the label showing the currently selected number of forms</summary> 
    ///<params>iNubmer field for the number of forms</params> 
    public void SetCurrentNumberOfForms(int iNumber)
    {
      string strAction = "SetCurrentNumberOfForms";
      CSharp2FlashParam[] oParamList = new CSharp2FlashParam[1];
      // Sent as a numeric parameter through SendFlashCall, unlike the two methods below, which use
      // SendComplexFlashCall.
      oParamList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iNumber);
      SendFlashCall(strAction, oParamList);
    }

    ///<summary>Sets the slider parameters according to the given ones.</summary> 
    ///<params>iMin field for the number of forms</params> 
    ///<params>iMax field for the number of forms</params>
    ///<params>iDefault field for the number of forms</params>
    public void SetSliderParams(int iMin, int iMax, int iDefault)
    {
      string strAction = "SetSliderParams";
      CSharp2FlashParam[] oParamList = new CSharp2FlashParam[3];
      // The movie receives the values in this order: minimum, maximum, default.
      oParamList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMin);
      oParamList[1] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iMax);
      oParamList[2] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.NUMBER, iDefault);
      SendComplexFlashCall(strAction, oParamList);
    }

    internal void SetHeader(string strHeader)
    {
      string strAction = "SetHeader";
      CSharp2FlashParam[] oParamList = new CSharp2FlashParam[1];
      oParamList[0] = new CSharp2FlashParam(CSharp2FlashParam.ParamType.STRING, strHeader);
      SendComplexFlashCall(strAction, oParamList);
    }

    #region Component Designer generated code
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
			this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
    #endregion

    /// <summary>
    /// Created in InitializeComponent and disposed in Dispose.
    /// </summary>
    private IContainer components;
  }
}
