/*
 * Drives the quiz card Flash movie. The control loads the movie and forwards the "navForward" and
 * "checkAnswer" callbacks as events. It also offers one method per movie action: fill texts,
 * update the question counter and both timers, flip the card, and show whether an answer was
 * right. Each method packs its arguments into a positional, typed CSharp2FlashParam array and
 * passes it to SendComplexFlashCall under the action name. Argument order and type tags must
 * therefore match what the movie expects. Mouse-move callbacks, and callbacks without subscribers,
 * are ignored.
 */
#region usings
using System.Collections.Generic;
using System.Windows.Forms;
using Priderex.MemoduxPlus.GUI.Events;
#endregion usings

namespace Priderex.MemoduxPlus.GUI.Flash.Arena
{
  public class CoinControl : ContentControl
  {
    #region Delegates/Events
    public delegate void FLNavigateForwardClickEventHandler( object sender , FLNavigateForwardClickEventArgs e );
    public event FLNavigateForwardClickEventHandler FLNavigateForwardClick = null;

    public delegate void FLCheckAnswerEventHandler( object sender , FLCheckAnswerEventArgs e );
    public event FLCheckAnswerEventHandler FLCheckAnswer = null;
    #endregion Delegates/Events

    private System.ComponentModel.IContainer components = null;

    public CoinControl()
    {
      InitializeComponent();

      this.AXShockwaveFlash.FlashProperty_Movie = FlashFilePath + "Arena//Coin.swf";
    }

    public override void FlashCall( string strAreaName , string strClassName , string strAction , List<string> strParameterList )
    {
      // Mouse-move callbacks are filtered out first, so frequent pointer traffic never reaches the
      // dispatch below.
      if( strAction != "MouseMove" )
      {
        if( (strAction == "navForward") && (this.FLNavigateForwardClick != null) )
        {
          // Only the area and class names travel with the forward event; the movie's parameters
          // are not passed on.
          this.FLNavigateForwardClick( this , new FLNavigateForwardClickEventArgs( strAreaName , strClassName ) );
        }
        else if( (strAction == "checkAnswer") && (this.FLCheckAnswer != null) )
        {
          // All parameters from the movie are passed through as an array for the answer check, and
          // an empty list yields an empty array.
          this.FLCheckAnswer( this , new FLCheckAnswerEventArgs( strParameterList.ToArray() ) );
        }
      }
    }

    public void FillStaticTexts( string strLessonText )
    {
      string strAction = "FillStaticTexts";
      CSharp2FlashParam[] param = new CSharp2FlashParam[1];
      param[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , strLessonText );

      this.SendComplexFlashCall( strAction , param );
    }

    public void SetVocableCounter( int iCounter , int iMaxQuestionCounter )
    {
      string strAction = "SetVocableCounter";
      CSharp2FlashParam[] param = new CSharp2FlashParam[2];
      // The current counter comes first and the maximum second, both sent as NUMBER.
      param[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER , iCounter );
      param[ 1 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER , iMaxQuestionCounter );

      this.SendComplexFlashCall( strAction , param );
    }

    public void SetElapsedTime( string strElapsedTime )
    {
      string strAction = "SetElapsedTime";
      CSharp2FlashParam[] param = new CSharp2FlashParam[1];
      param[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , strElapsedTime );

      this.SendComplexFlashCall( strAction , param );
    }

    public void SetRemainingTime( int iMax , int iValue )
    {
      string strAction = "SetRemainingTime";
      CSharp2FlashParam[] param = new CSharp2FlashParam[2];
      // The order here is the reverse of SetVocableCounter: maximum first, then the current value.
      param[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER , iMax );
      param[ 1 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.NUMBER , iValue );

      this.SendComplexFlashCall( strAction , param );
    }

    public void TurnToBack()
    {
      // Parameterless actions still send an empty array rather than null.
      this.SendComplexFlashCall( "TurnToBack" , new CSharp2FlashParam[0] );
    }

    public void TurnToFace()
    {
      this.SendComplexFlashCall( "TurnToFace" , new CSharp2FlashParam[0] );
    }

    public void FillNewVocable( string strUpperText , string strLowerText ,
                                         string strUpperSolution , string strLowerSolution )
    {
      string strAction = "FillNewVocable";
      CSharp2FlashParam[] param = new CSharp2FlashParam[4];
      // Position fixes the meaning (upper text, lower text, upper solution, lower solution), so
      // callers must pass the strings in that order.
      param[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , strUpperText );

      param[ 1 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , strLowerText );

      param[ 2 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , strUpperSolution );

      param[ 3 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.STRING , strLowerSolution );

      this.SendComplexFlashCall( strAction , param );
    }

    public void ShowRight( bool bIsRight , bool bSoundsOn )
    {
      string strAction = "ShowRight";
      CSharp2FlashParam[] param = new CSharp2FlashParam[2];
      // The result flag comes first, followed by the flag for whether sounds are enabled.
      param[ 0 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN , bIsRight );
      param[ 1 ] = new CSharp2FlashParam( CSharp2FlashParam.ParamType.BOOLEAN , bSoundsOn );

      this.SendComplexFlashCall( strAction , param );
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
