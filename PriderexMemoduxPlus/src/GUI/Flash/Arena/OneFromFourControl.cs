/*
 * Drives the "Eins aus Vier" (one out of four) quiz movie (the first commit used this class but
 * lacked it; it is written after its sibling CoinControl and the calls OneFromFourForm makes).
 * The movie's "checkAnswer" (parameter: the chosen slot 1..4), "navForward" and "animationEnds"
 * callbacks become events; one method per movie function sends the question, the answers' state,
 * the counter and both timers.
 */
#region usings
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;
#endregion usings

namespace Priderex.MemoduxPlus.GUI.Flash.Arena
{
  /// <summary>
  /// Each movie callback becomes an event only while a handler is attached. Every outgoing method
  /// builds a positional parameter array and discards the movie's answer, so a failed call is only
  /// logged by the base class.
  /// </summary>
  public class OneFromFourControl : ContentControl
  {
    #region Delegates/Events
    /// <summary>
    /// The forward event carries only the area and class names from the call, which name the target
    /// form; any parameters of navForward are not passed on.
    /// </summary>
    public delegate void FLNavigateForwardClickEventHandler( object sender , FLNavigateForwardClickEventArgs e );
    public event FLNavigateForwardClickEventHandler FLNavigateForwardClick = null;

    /// <summary>
    /// The answer event passes all raw string parameters; parsing them is left to the handler.
    /// </summary>
    public delegate void FLCheckAnswerClickEventHandler( object sender , FLCheckAnswerEventArgs e );
    public event FLCheckAnswerClickEventHandler FLCheckAnswerClick = null;

    /// <summary>
    /// Carries no data; it answers StartAnimation.
    /// </summary>
    public delegate void FLAnimationEndsEventHandler( object sender , EventArgs e );
    public event FLAnimationEndsEventHandler FLAnimationEnds = null;
    #endregion Delegates/Events

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The ContentControl base constructor runs first and has already routed the movie's calls to
    /// FlashCall, so only the movie path is set here.
    /// </summary>
    public OneFromFourControl()
    {
      InitializeComponent();

      this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Arena\\OneFromFour.swf";
    }

    /// <summary>
    /// Actions are compared exactly, with case. The subscriber test is part of each condition, so
    /// an action whose event has no handler is dropped without error, the same as an unknown
    /// action.
    /// </summary>
    public override void FlashCall( string strAreaName , string strClassName , string strAction , List<string> strParameterList )
    {
      if( strAction != "MouseMove" )
      {
        if( (strAction == "navForward") && (this.FLNavigateForwardClick != null) )
        {
          this.FLNavigateForwardClick( this , new FLNavigateForwardClickEventArgs( strAreaName , strClassName ) );
        }
        else if( (strAction == "checkAnswer") && (this.FLCheckAnswerClick != null) )
        {
          // The first parameter is the chosen answer slot, 1 to 4.
          this.FLCheckAnswerClick( this , new FLCheckAnswerEventArgs( strParameterList.ToArray() ) );
        }
        else if( (strAction == "animationEnds") && (this.FLAnimationEnds != null) )
        {
          this.FLAnimationEnds( this , new EventArgs() );
        }
      }
    }

    /// <summary>
    /// The current question number goes first, then the maximum, for example 3 and 20 for the third
    /// of twenty questions.
    /// </summary>
    public void SetVocableCounter( int iCounter , int iMaxQuestionCounter )
    {
      CSharp2FlashParam[] param = new CSharp2FlashParam[2];
      param[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER , iCounter );
      param[ 1 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER , iMaxQuestionCounter );

      this.SendComplexFlashCall( "SetVocableCounter" , param );
    }

    /// <summary>
    /// Starts the opening animation; the movie reports its end with "animationEnds".
    /// </summary>
    public void StartAnimation()
    {
      // An empty array sends an invoke with an empty arguments element.
      this.SendComplexFlashCall( "StartAnimation" , new CSharp2FlashParam[0] );
    }

    public void SetBlur()
    {
      this.SendComplexFlashCall( "SetBlur" , new CSharp2FlashParam[0] );
    }

    /// <summary>
    /// The question goes first, then the four answers in slot order in the second to fifth
    /// positions. The base class escapes characters such as &lt; and &amp; while building the
    /// request.
    /// </summary>
    public void DisplayQuestion( string strQuestion , string strAnswer1 , string strAnswer2 , string strAnswer3 , string strAnswer4 )
    {
      CSharp2FlashParam[] param = new CSharp2FlashParam[5];
      param[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , strQuestion );
      param[ 1 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , strAnswer1 );
      param[ 2 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , strAnswer2 );
      param[ 3 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , strAnswer3 );
      param[ 4 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , strAnswer4 );

      this.SendComplexFlashCall( "DisplayQuestion" , param );
    }

    /// <summary>
    /// Sends the right slot number and the sound flag, which reaches the movie as a true or false
    /// element.
    /// </summary>
    public void DisplayRightAnswer( int iRightAnswer , bool bSoundsOn )
    {
      CSharp2FlashParam[] param = new CSharp2FlashParam[2];
      param[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER , iRightAnswer );
      param[ 1 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN , bSoundsOn );

      this.SendComplexFlashCall( "DisplayRightAnswer" , param );
    }

    /// <summary>
    /// The order must stay right slot, wrong slot, sound flag, since the movie reads the values by
    /// position.
    /// </summary>
    public void DisplayRightAndWrongAnswer( int iRightAnswer , int iWrongAnswer , bool bSoundsOn )
    {
      CSharp2FlashParam[] param = new CSharp2FlashParam[3];
      param[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER , iRightAnswer );
      param[ 1 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER , iWrongAnswer );
      param[ 2 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN , bSoundsOn );

      this.SendComplexFlashCall( "DisplayRightAndWrongAnswer" , param );
    }

    /// <summary>
    /// The elapsed time goes as text already formatted by the caller.
    /// </summary>
    public void SetElapsedTime( string strElapsedTime )
    {
      CSharp2FlashParam[] param = new CSharp2FlashParam[1];
      param[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , strElapsedTime );

      this.SendComplexFlashCall( "SetElapsedTime" , param );
    }

    /// <summary>
    /// The maximum goes first, then the current value, for example 30 and 12. Both are numbers,
    /// unlike the elapsed time.
    /// </summary>
    public void SetRemainingTime( int iMax , int iValue )
    {
      CSharp2FlashParam[] param = new CSharp2FlashParam[2];
      param[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER , iMax );
      param[ 1 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER , iValue );

      this.SendComplexFlashCall( "SetRemainingTime" , param );
    }

    /// <summary>
    /// The designer container is released only on explicit disposal; the base class is always
    /// called.
    /// </summary>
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
