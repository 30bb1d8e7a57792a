/*
 * Connects the lesson-selection Flash movie to the application. FlashCall drops mouse-move traffic
 * and turns the "startLesson", "startLessonSlider" and "navBack" callbacks into the matching
 * events. SetLessonParams sends four word-class flags into the movie. An event is raised only when
 * a handler is attached, so callbacks nobody handles are ignored without any effect.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;

namespace Priderex.MemoduxPlus.GUI.Flash.Arena
{
  public class LearnCoinLessonsNavControl : ContentControl
  {
    #region Delegates/Events
    public delegate void FLStartLessonParameterisedClickEventHandler( object sender , FLParameterisedClickEventArgs e );
    public event FLStartLessonParameterisedClickEventHandler FLStartLessonParameterisedClick = null;

    public delegate void FLStartLessonSliderClickEventHandler( object sender , FLParameterisedClickEventArgs e );
    public event FLStartLessonSliderClickEventHandler FLStartLessonSliderClick = null;

    public delegate void FLNavigateBackClickEventHandler( object sender , System.EventArgs e );
    public event FLNavigateBackClickEventHandler FLNavigateBackClick = null;
    #endregion Delegates/Events

    private System.ComponentModel.IContainer components = null;

    public LearnCoinLessonsNavControl()
    {
      InitializeComponent();
      this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Arena\\LearnCoinLessons.swf";
    }

    public override void FlashCall( string strAreaName , string strClassName , string strAction , List<string> strParameterList )
    {
      // Mouse-move callbacks are discarded before dispatch, so they never reach any handler.
      if( strAction != "MouseMove" )
      {
        if( (strAction == "startLesson") && (this.FLStartLessonParameterisedClick != null) )
        {
          // Only the first movie parameter is forwarded, wrapped in a one-element array together
          // with the calling area and class names. An empty parameter list throws
          // ArgumentOutOfRangeException.
          this.FLStartLessonParameterisedClick( this , new FLParameterisedClickEventArgs( strAreaName , strClassName , new string[] { strParameterList[ 0 ] } ) );
        }
        else if( (strAction == "startLessonSlider") && (this.FLStartLessonSliderClick != null) )
        {
          // Unlike startLesson, this passes on every parameter, in the order the movie sent them.
          this.FLStartLessonSliderClick( this , new FLParameterisedClickEventArgs( strAreaName , strClassName , strParameterList.ToArray() ) );
        }
        else if( (strAction == "navBack") && (this.FLNavigateBackClick != null) )
        {
          this.FLNavigateBackClick( this , new System.EventArgs() );
        }
      }
    }

    public void SetLessonParams( bool bSubstantiv , bool bAdjectiv , bool bVerb , bool bPartizip )
    {
      string strAction = "SetLessonParams";
      // The movie reads the flags by position, so the order bSubstantiv, bAdjectiv, bVerb,
      // bPartizip must stay fixed.
      CSharp2FlashParam[] fparam = new CSharp2FlashParam[4];
      fparam[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN , bSubstantiv );
      fparam[ 1 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN , bAdjectiv );
      fparam[ 2 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN , bVerb );
      fparam[ 3 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN , bPartizip );

      this.SendComplexFlashCall( strAction , fparam );
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
  }
}
